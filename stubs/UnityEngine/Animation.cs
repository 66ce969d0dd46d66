// Stand-in for Unity's animation types (the engine is not on this machine): AnimationCurve evaluates its keys
// for real; Animator remembers the state, speed and trigger it was given; Animation has no states (no clip is added
// to it); AnimatorUtility flattens and rebuilds the transform hierarchy for real; nothing is animated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f)
        {
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    [Serializable]
    public class AnimationCurve
    {
        Keyframe[] m_Keys;

        public AnimationCurve() : this(new Keyframe[0])
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            m_Keys = (Keyframe[])keys.Clone();
            Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time));
        }

        public Keyframe[] keys
        {
            get { return (Keyframe[])m_Keys.Clone(); }
            set
            {
                m_Keys = (Keyframe[])value.Clone();
                Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time));
            }
        }

        /// <summary>Clamped outside the keys; cubic Hermite between two keys, as Unity's curves.</summary>
        public float Evaluate(float time)
        {
            if (m_Keys.Length == 0)
                return 0f;
            if (time <= m_Keys[0].time)
                return m_Keys[0].value;
            Keyframe last = m_Keys[m_Keys.Length - 1];
            if (time >= last.time)
                return last.value;
            int i = 1;
            while (m_Keys[i].time < time)
                i++;
            Keyframe k0 = m_Keys[i - 1], k1 = m_Keys[i];
            float dt = k1.time - k0.time;
            float t = (time - k0.time) / dt;
            float t2 = t * t, t3 = t2 * t;
            return (2 * t3 - 3 * t2 + 1) * k0.value + (t3 - 2 * t2 + t) * dt * k0.outTangent
                + (-2 * t3 + 3 * t2) * k1.value + (t3 - t2) * dt * k1.inTangent;
        }
    }

    public sealed class AnimationState
    {
        public float speed = 1f;
    }

    /// <summary>The legacy Animation component: no clip is added to it, so it has no states; nothing is played.</summary>
    public class Animation : Behaviour, System.Collections.IEnumerable
    {
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new AnimationState[0].GetEnumerator();
        }
    }

    public struct AnimatorStateInfo
    {
        internal string m_Name;
        internal int m_FullPathHash;
        internal float m_NormalizedTime;

        /// <summary>The hash that Play was given (of the name, when played by name); 0 for no state.</summary>
        public int fullPathHash
        {
            get { return m_FullPathHash; }
        }

        public float normalizedTime
        {
            get { return m_NormalizedTime; }
        }

        public bool IsName(string name)
        {
            return m_Name == name;
        }
    }

    public class AnimatorControllerParameter
    {
        public string name;
    }

    /// <summary>A script on a controller's state; the controller is art that isn't here, so no state calls it.</summary>
    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }

    public class AnimationClip : Object
    {
        public float length { get; }
    }

    public class RuntimeAnimatorController : Object
    {
        internal AnimationClip[] m_Clips = new AnimationClip[0];

        public AnimationClip[] animationClips
        {
            get { return (AnimationClip[])m_Clips.Clone(); }
        }
    }

    /// <summary>Clips are swapped by the name of the clip they replace.</summary>
    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        RuntimeAnimatorController m_Controller;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return m_Controller; }
            set
            {
                m_Controller = value;
                m_Clips = value != null ? value.animationClips : new AnimationClip[0];
            }
        }

        public AnimationClip this[string name]
        {
            set
            {
                int i = Array.FindIndex(m_Clips, c => c != null && c.name == name);
                if (i >= 0)
                    m_Clips[i] = value;
            }
        }
    }

    public class Animator : Behaviour
    {
        string m_State;
        int m_StateHash;
        float m_NormalizedTime;
        // The bones that OptimizeTransformHierarchy took away, parents before children.
        internal List<AnimatorUtility.Bone> m_RemovedBones;

        public bool logWarnings { get; set; } = true;
        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public bool hasTransformHierarchy
        {
            get { return m_RemovedBones == null; }
        }

        public bool isInitialized
        {
            get { return isActiveAndEnabled; }
        }

        /// <summary>The controller's parameters (none: the controller is art that isn't here).</summary>
        public AnimatorControllerParameter[] parameters
        {
            get { return new AnimatorControllerParameter[0]; }
        }

        public int parameterCount
        {
            get { return parameters.Length; }
        }

        // The trigger set and not reset, by its hash (0 for none); no state machine runs here to use it.
        int m_Trigger;

        public void SetTrigger(string name)
        {
            SetTrigger(StringToHash(name));
        }

        public void SetTrigger(int id)
        {
            m_Trigger = id;
        }

        public void ResetTrigger(int id)
        {
            if (m_Trigger == id)
                m_Trigger = 0;
        }

        /// <summary>CRC-32 of the name's UTF-8 bytes, as Unity hashes state and parameter names.</summary>
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        public void Play(string stateName)
        {
            Play(stateName, -1, 0f);
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            m_State = stateName;
            m_StateHash = StringToHash(stateName);
            m_NormalizedTime = normalizedTime;
        }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_State = null;
            m_StateHash = stateNameHash;
            m_NormalizedTime = normalizedTime;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { m_Name = m_State, m_FullPathHash = m_StateHash, m_NormalizedTime = m_NormalizedTime };
        }

        /// <summary>No transition runs here, so there is no next state (hash 0).</summary>
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo();
        }
    }

    /// <summary>
    /// Optimizing removes the skeleton under the Animator's object: the transforms named in exposedTransforms
    /// move up to be its direct children, those holding a renderer stay, every other one is destroyed with what
    /// hangs below it. Deoptimizing builds the removed bones again where they were.
    /// </summary>
    public static class AnimatorUtility
    {
        internal struct Bone
        {
            public string name;
            public string parent;
            public Vector3 localPosition;
            public Quaternion localRotation;
            public Vector3 localScale;
        }

        public static void OptimizeTransformHierarchy(GameObject go, string[] exposedTransforms)
        {
            Animator animator = go.GetComponent<Animator>();
            if (animator == null || !animator.hasTransformHierarchy)
                return;
            List<Bone> removed = new List<Bone>();
            List<Transform> kept = new List<Transform>();
            Collect(go.transform, exposedTransforms, removed, kept);
            foreach (Transform t in kept)
                t.SetParent(go.transform, true);
            kept.Add(go.transform);
            foreach (Transform t in kept)
            {
                foreach (Transform child in t.m_Children.ToArray())
                {
                    if (!kept.Contains(child))
                        Object.DestroyImmediate(child.gameObject);
                }
            }
            animator.m_RemovedBones = removed;
        }

        static void Collect(Transform t, string[] exposed, List<Bone> removed, List<Transform> kept)
        {
            foreach (Transform c in t.m_Children)
            {
                removed.Add(new Bone { name = c.name, parent = t.name, localPosition = c.localPosition, localRotation = c.localRotation, localScale = c.localScale });
                if (Array.IndexOf(exposed, c.name) >= 0 || c.GetComponent<Renderer>() != null)
                    kept.Add(c);
                Collect(c, exposed, removed, kept);
            }
        }

        public static void DeoptimizeTransformHierarchy(GameObject go)
        {
            Animator animator = go.GetComponent<Animator>();
            if (animator == null || animator.hasTransformHierarchy)
                return;
            Dictionary<string, Transform> built = new Dictionary<string, Transform>();
            built[go.name] = go.transform;
            foreach (Transform c in go.transform.m_Children.ToArray())
                built[c.name] = c;
            foreach (Bone b in animator.m_RemovedBones)
            {
                Transform t;
                if (!built.TryGetValue(b.name, out t))
                    t = built[b.name] = new GameObject(b.name).transform;
                t.SetParent(built[b.parent], false);
                t.localPosition = b.localPosition;
                t.localRotation = b.localRotation;
                t.localScale = b.localScale;
            }
            animator.m_RemovedBones = null;
        }
    }
}
