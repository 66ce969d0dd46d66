/*
 * Runs camera shakes as coroutines. Each Shake call adds an Offset and starts a DoShake coroutine
 * that moves that offset frame by frame. After every step, Apply adds up all running offsets and
 * writes the sum onto each camera, relative to the rest pose captured when the first shake of a
 * run began. When the last offset is removed, ShakeEnd puts the cameras back and clears the run.
 * Every awake component registers in a static list, so the static ShakeAll and CancelAllShakes
 * methods can reach them all, and the GUI helpers shift immediate-mode GUI by the same shake.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Shakes cameras. One shake is numberOfShakes moves, each to a random offset of shakeAmount (position) and
    /// rotationAmount (degrees) times a distance that starts at distance and shrinks by decay after each move; a
    /// move takes 1/speed seconds, and the last one returns the camera to rest. CameraMatrix shakes the camera's
    /// view and leaves its transform alone, LocalPosition moves the transform. Shakes started together add up.
    /// </summary>
    public class CameraShake : MonoBehaviour
    {
        /// <summary>
        /// The type is stored per camera in CameraRest at the first shake of a run, so a Shake with
        /// another type while a run is going doesn't change how the cameras are moved.
        /// </summary>
        public enum ShakeType
        {
            CameraMatrix,
            LocalPosition
        }

        /// <summary>
        /// The current contribution of one running shake, written by its coroutine and summed by
        /// Apply and GuiOffset.
        /// </summary>
        class Offset
        {
            public Vector3 position;
            public Vector3 rotation;
        }

        /// <summary>
        /// A camera's local transform from before the run, which Apply offsets from and ShakeEnd
        /// restores.
        /// </summary>
        class CameraRest
        {
            public Vector3 localPosition;
            public Quaternion localRotation;
            public ShakeType type;
        }

        /// <summary>
        /// The static methods walk a copy from GetComponents, so changes to this list during the
        /// loop don't break the enumeration.
        /// </summary>
        static readonly List<CameraShake> s_Components = new List<CameraShake>();

        public List<Camera> cameras = new List<Camera>();
        public ShakeType shakeType = ShakeType.CameraMatrix;
        public int numberOfShakes = 2;
        public Vector3 shakeAmount = Vector3.one;
        public Vector3 rotationAmount = Vector3.one;
        public float distance = 0.1f;
        public float speed = 50f;
        public float decay = 0.2f;
        /// <summary>
        /// Scales GuiOffset; every Shake call overwrites it, so the latest shake's value applies to
        /// the whole run.
        /// </summary>
        public float guiShakeModifier = 1f;
        public bool multiplyByTimeScale = true;

        public event Action onStartShaking;
        public event Action onEndShaking;
        public event Action onPreShake;
        public event Action onPostShake;

        /// <summary>
        /// One entry per running shake; IsShaking is true while it is non-empty.
        /// </summary>
        readonly List<Offset> m_Shakes = new List<Offset>();
        readonly Dictionary<Camera, CameraRest> m_Rests = new Dictionary<Camera, CameraRest>();
        /// <summary>
        /// Coroutine handles, kept so ShakeEnd and a timed cancel can stop them.
        /// </summary>
        readonly List<Coroutine> m_Running = new List<Coroutine>();
        /// <summary>
        /// Set while ReturnToRest runs so a second timed cancel is ignored; ShakeEnd clears it.
        /// </summary>
        bool m_Cancelling;
        /// <summary>
        /// Saved by BeginShakeGUI for EndShakeGUI, so the two calls must be paired in one GUI pass.
        /// </summary>
        Matrix4x4 m_GuiMatrix;

        public static bool isShaking
        {
            get
            {
                foreach (CameraShake c in s_Components)
                {
                    if (c.IsShaking())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public static CameraShake[] GetComponents()
        {
            return s_Components.ToArray();
        }

        public static void ShakeAll()
        {
            ShakeAll(null);
        }

        public static void ShakeAll(Action callback)
        {
            foreach (CameraShake c in GetComponents())
            {
                c.Shake(callback);
            }
        }

        public static void ShakeAll(ShakeType shakeType, int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float guiShakeModifier, bool multiplyByTimeScale)
        {
            ShakeAll(shakeType, numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, guiShakeModifier, multiplyByTimeScale, null);
        }

        public static void ShakeAll(ShakeType shakeType, int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float guiShakeModifier, bool multiplyByTimeScale, Action callback)
        {
            foreach (CameraShake c in GetComponents())
            {
                c.Shake(shakeType, numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, guiShakeModifier, multiplyByTimeScale, callback);
            }
        }

        public static void CancelAllShakes()
        {
            foreach (CameraShake c in GetComponents())
            {
                c.CancelShake();
            }
        }

        public static void CancelAllShakes(float time)
        {
            foreach (CameraShake c in GetComponents())
            {
                c.CancelShake(time);
            }
        }

        /// <summary>
        /// With no cameras assigned, uses the camera on this object, else Camera.main, which may be
        /// null; null entries are skipped when rests are captured.
        /// </summary>
        void Awake()
        {
            s_Components.Add(this);
            if (cameras.Count == 0)
            {
                Camera cam = GetComponent<Camera>();
                cameras.Add(cam != null ? cam : Camera.main);
            }
        }

        void OnDestroy()
        {
            s_Components.Remove(this);
        }

        public bool IsShaking()
        {
            return m_Shakes.Count > 0;
        }

        public bool IsCancelling()
        {
            return m_Cancelling;
        }

        public void Shake()
        {
            Shake(null);
        }

        public void Shake(Action callback)
        {
            Shake(shakeType, numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, guiShakeModifier, multiplyByTimeScale, callback);
        }

        public void Shake(ShakeType shakeType, int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float guiShakeModifier, bool multiplyByTimeScale)
        {
            Shake(shakeType, numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, guiShakeModifier, multiplyByTimeScale, null);
        }

        public void Shake(ShakeType shakeType, int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float guiShakeModifier, bool multiplyByTimeScale, Action callback)
        {
            // The rest pose is captured only when nothing is running; a shake started mid-run
            // reuses the existing pose, so offsets always relate to the pre-shake transform.
            if (m_Shakes.Count == 0)
            {
                m_Rests.Clear();
                foreach (Camera cam in cameras)
                {
                    if (cam != null)
                    {
                        m_Rests[cam] = new CameraRest { localPosition = cam.transform.localPosition, localRotation = cam.transform.localRotation, type = shakeType };
                    }
                }
                if (onStartShaking != null)
                {
                    onStartShaking();
                }
            }
            this.guiShakeModifier = guiShakeModifier;
            Offset offset = new Offset();
            m_Shakes.Add(offset);
            m_Running.Add(StartCoroutine(DoShake(offset, numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, multiplyByTimeScale, callback)));
        }

        /// <summary>
        /// Makes count + 1 moves. With the defaults of 2 shakes, distance 0.1 and decay 0.2: move 0
        /// goes to +amount·spread·0.1, move 1 to −amount·spread·0.08, and move 2 back to zero. At
        /// speed 50 and 60 fps, t goes 0.83 then 1, so each move takes two frames.
        /// </summary>
        IEnumerator DoShake(Offset offset, int count, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, bool multiplyByTimeScale, Action callback)
        {
            for (int i = 0; i <= count; i++)
            {
                Vector3 fromPos = offset.position, fromRot = offset.rotation;
                Vector3 toPos = Vector3.zero, toRot = Vector3.zero;
                // The last move goes back to rest; the others alternate sides with a random spread.
                if (i < count)
                {
                    float side = i % 2 == 0 ? 1f : -1f;
                    toPos = Vector3.Scale(shakeAmount, RandomSpread()) * distance * side;
                    toRot = Vector3.Scale(rotationAmount, RandomSpread()) * distance * side;
                    // Clamping keeps distance from growing or changing sign; a decay of 1 makes
                    // every later move zero.
                    distance *= 1f - Mathf.Clamp01(decay);
                    if (onPreShake != null)
                    {
                        onPreShake();
                    }
                }
                // Yields before stepping so each frame advances once; a speed of zero or less
                // finishes the move in one frame and never loops endlessly.
                for (float t = 0f; t < 1f; )
                {
                    yield return null;
                    // When multiplyByTimeScale is false, unscaled time keeps the shake running
                    // while timeScale is 0.
                    t = speed > 0f ? Mathf.Min(1f, t + (multiplyByTimeScale ? Time.deltaTime : Time.unscaledDeltaTime) * speed) : 1f;
                    offset.position = Vector3.Lerp(fromPos, toPos, t);
                    offset.rotation = Vector3.Lerp(fromRot, toRot, t);
                    Apply();
                }
                if (i < count && onPostShake != null)
                {
                    onPostShake();
                }
            }
            // Only the shake that leaves the list empty ends the run; each shake still calls its
            // own callback.
            m_Shakes.Remove(offset);
            if (m_Shakes.Count == 0)
            {
                ShakeEnd();
            }
            if (callback != null)
            {
                callback();
            }
        }

        /// <summary>
        /// Each axis reaches at least half of its amount, and the sign comes only from side.
        /// </summary>
        static Vector3 RandomSpread()
        {
            return new Vector3(UnityEngine.Random.Range(0.5f, 1f), UnityEngine.Random.Range(0.5f, 1f), UnityEngine.Random.Range(0.5f, 1f));
        }

        /// <summary>
        /// The sum of all running offsets goes onto every stored camera, in the way its CameraRest
        /// type says.
        /// </summary>
        void Apply()
        {
            Vector3 pos = Vector3.zero, rot = Vector3.zero;
            foreach (Offset o in m_Shakes)
            {
                pos += o.position;
                rot += o.rotation;
            }
            foreach (KeyValuePair<Camera, CameraRest> rest in m_Rests)
            {
                if (rest.Key == null)
                {
                    continue;
                }
                Transform t = rest.Key.transform;
                if (rest.Value.type == ShakeType.LocalPosition)
                {
                    t.localPosition = rest.Value.localPosition + pos;
                    t.localRotation = rest.Value.localRotation * Quaternion.Euler(rot);
                }
                else
                {
                    // Applies the offset in the camera's own space after its world matrix; the
                    // inverse gives world-to-camera, and the z flip matches Unity's view
                    // convention, where the camera looks down −z. The transform itself is never
                    // touched.
                    Matrix4x4 shaken = t.localToWorldMatrix * Matrix4x4.TRS(pos, Quaternion.Euler(rot), Vector3.one);
                    rest.Key.worldToCameraMatrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f, 1f, -1f)) * shaken.inverse;
                }
            }
        }

        /// <summary>
        /// Ends every shake now: the cameras are back at rest and onEndShaking is raised.
        /// </summary>
        public void ShakeEnd()
        {
            // Stops every coroutine, including a ReturnToRest, before restoring, so none of them
            // writes an offset again afterwards.
            foreach (Coroutine c in m_Running)
            {
                StopCoroutine(c);
            }
            m_Running.Clear();
            m_Shakes.Clear();
            foreach (KeyValuePair<Camera, CameraRest> rest in m_Rests)
            {
                if (rest.Key == null)
                {
                    continue;
                }
                if (rest.Value.type == ShakeType.LocalPosition)
                {
                    rest.Key.transform.localPosition = rest.Value.localPosition;
                    rest.Key.transform.localRotation = rest.Value.localRotation;
                }
                else
                {
                    // Makes the camera's view follow its transform again.
                    rest.Key.ResetWorldToCameraMatrix();
                }
            }
            m_Rests.Clear();
            m_Cancelling = false;
            if (onEndShaking != null)
            {
                onEndShaking();
            }
        }

        public void CancelShake()
        {
            if (IsShaking())
            {
                ShakeEnd();
            }
        }

        /// <summary>
        /// Brings the cameras back to rest over time seconds, then ends the shakes.
        /// </summary>
        public void CancelShake(float time)
        {
            // Swaps the shake coroutines for one ReturnToRest. Shakes started during the cancel
            // are not in its snapshot; their own coroutines move them until ShakeEnd clears them.
            if (IsShaking() && !m_Cancelling)
            {
                m_Cancelling = true;
                foreach (Coroutine c in m_Running)
                {
                    StopCoroutine(c);
                }
                m_Running.Clear();
                m_Running.Add(StartCoroutine(ReturnToRest(time)));
            }
        }

        IEnumerator ReturnToRest(float time)
        {
            // The offsets and their values at the moment of cancelling, each eased linearly to
            // zero.
            Offset[] shakes = m_Shakes.ToArray();
            Vector3[] fromPos = new Vector3[shakes.Length], fromRot = new Vector3[shakes.Length];
            for (int i = 0; i < shakes.Length; i++)
            {
                fromPos[i] = shakes[i].position;
                fromRot[i] = shakes[i].rotation;
            }
            for (float t = 0f; t < 1f; )
            {
                yield return null;
                // Uses scaled time whatever multiplyByTimeScale is; a time of zero or less returns
                // to rest in one frame.
                t = time > 0f ? Mathf.Min(1f, t + Time.deltaTime / time) : 1f;
                for (int i = 0; i < shakes.Length; i++)
                {
                    shakes[i].position = Vector3.Lerp(fromPos[i], Vector3.zero, t);
                    shakes[i].rotation = Vector3.Lerp(fromRot[i], Vector3.zero, t);
                }
                Apply();
            }
            ShakeEnd();
        }

        /// <summary>
        /// The shake seen on screen, in GUI pixels: the move of the point one unit in front of the first camera.
        /// </summary>
        Vector2 GuiOffset()
        {
            // Zero when there is no first camera or no shake running.
            Camera cam = cameras.Count > 0 ? cameras[0] : null;
            if (cam == null || m_Shakes.Count == 0)
            {
                return Vector2.zero;
            }
            Vector3 pos = Vector3.zero;
            foreach (Offset o in m_Shakes)
            {
                pos += o.position;
            }
            Vector3 ahead = cam.transform.position + cam.transform.forward;
            // Moving the camera by pos makes the world appear to move the other way, so the point
            // is shifted by −pos, turned into world space by the camera's rotation. Screen y grows
            // upward and GUI y downward, hence the negated y.
            Vector3 moved = cam.WorldToScreenPoint(ahead - cam.transform.rotation * pos) - cam.WorldToScreenPoint(ahead);
            return new Vector2(moved.x, -moved.y) * guiShakeModifier;
        }

        public void BeginShakeGUI()
        {
            m_GuiMatrix = GUI.matrix;
            // The translation goes in front of the saved matrix, so everything drawn until
            // EndShakeGUI shifts by the offset in screen pixels.
            GUI.matrix = Matrix4x4.TRS(GuiOffset(), Quaternion.identity, Vector3.one) * m_GuiMatrix;
        }

        public void EndShakeGUI()
        {
            GUI.matrix = m_GuiMatrix;
        }

        public void BeginShakeGUILayout()
        {
            // A full-screen area moved by the offset; it must be closed by EndShakeGUILayout.
            GUILayout.BeginArea(new Rect(GuiOffset(), new Vector2(Screen.width, Screen.height)));
        }

        public void EndShakeGUILayout()
        {
            GUILayout.EndArea();
        }
    }
}
