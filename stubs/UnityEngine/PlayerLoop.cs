// The engine stand-in's frame loop (Unity's player loop is not on this machine). PlayerLoop.RunFrames(count,
// seconds) is the one entry that the player and the tests use: each frame advances Time, then runs Start,
// Update, Invoke, coroutines, LateUpdate, OnGUI, end-of-frame coroutines and the pending Destroy calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal class PendingInvoke
        {
            public readonly string method;
            public float time;
            public readonly float repeat;

            public PendingInvoke(string method, float time, float repeat)
            {
                this.method = method;
                this.time = time;
                this.repeat = repeat;
            }
        }

        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
        static readonly List<KeyValuePair<AsyncOperation, Action>> s_Deferred = new List<KeyValuePair<AsyncOperation, Action>>();
        internal static readonly List<Action> s_FrameHooks = new List<Action>();
        static bool s_EndOfFrame;

        /// <summary>Runs count frames of frameSeconds each.</summary>
        public static void RunFrames(int count, float frameSeconds)
        {
            for (int i = 0; i < count; i++)
                RunFrame(frameSeconds);
        }

        /// <summary>
        /// Finishes the asynchronous operations in flight, destroys every object and clears the loop, the clock and a
        /// quit request, for a fresh start.
        /// </summary>
        public static void Reset()
        {
            CompleteDeferred();
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (go && go.transform.parent == null)
                    go.DestroyNow();
            }
            GameObject.s_All.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_PendingDestroy.Clear();
            Time.Reset();
            Application.quitRequested = false;
        }

        static void CompleteDeferred()
        {
            foreach (KeyValuePair<AsyncOperation, Action> d in s_Deferred.ToArray())
            {
                s_Deferred.Remove(d);
                try
                {
                    d.Value();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
                d.Key.SetDone();
            }
        }

        static void RunFrame(float frameSeconds)
        {
            Time.BeginFrame(frameSeconds);
            s_EndOfFrame = false;
            CompleteDeferred();
            for (int started = -1; started != 0; )
            {
                started = 0;
                foreach (MonoBehaviour b in s_Behaviours.ToArray())
                {
                    if (!b.m_Started && b.isActiveAndEnabled)
                    {
                        b.m_Started = true;
                        started++;
                        IEnumerator routine = Call(b, "Start", null) as IEnumerator;
                        if (routine != null)
                            b.StartCoroutine(routine);
                    }
                }
            }
            // No FixedUpdate is sent and no physics step runs in a frame here, while Unity calls
            // FixedUpdate once for each fixed time step that has passed.
            Broadcast("Update");
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                RunInvokes(b);
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (!(c.m_Waiting is WaitForEndOfFrame) && Ready(c))
                    Step(c);
            }
            Broadcast("LateUpdate");
            foreach (Action hook in s_FrameHooks.ToArray())
                hook();
            // OnGUI is called once a frame here, while Unity calls it several times a frame, once
            // for each GUI event such as layout and repaint.
            Broadcast("OnGUI");
            s_EndOfFrame = true;
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Waiting is WaitForEndOfFrame && Ready(c))
                    Step(c);
            }
            foreach (KeyValuePair<Object, float> d in s_PendingDestroy.ToArray())
            {
                if (d.Value <= Time.time)
                {
                    s_PendingDestroy.Remove(d);
                    if (d.Key)
                        d.Key.DestroyNow();
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                if (b.m_Started && b.isActiveAndEnabled)
                    Call(b, message, null);
            }
        }

        static void RunInvokes(MonoBehaviour b)
        {
            foreach (PendingInvoke inv in b.m_Invokes.ToArray())
            {
                if (b.m_Destroyed || inv.time > Time.time || !b.m_Invokes.Contains(inv))
                    continue;
                if (inv.repeat > 0f)
                    inv.time += inv.repeat;
                else
                    b.m_Invokes.Remove(inv);
                Call(b, inv.method, null);
            }
        }

        /// <summary>Does the work of an asynchronous operation at the start of the next frame, then completes it.</summary>
        internal static void Defer(AsyncOperation op, Action work)
        {
            s_Deferred.Add(new KeyValuePair<AsyncOperation, Action>(op, work));
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null)
                return;
            s_Behaviours.Add(b);
            if (c.gameObject.activeInHierarchy)
            {
                b.m_Awoken = true;
                Call(b, "Awake", null);
                if (b.m_Enabled && !b.m_Destroyed)
                    Call(b, "OnEnable", null);
            }
        }

        internal static void HierarchyActivationChanged(GameObject go, bool nowActive)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null || b.m_Destroyed)
                    continue;
                if (nowActive)
                {
                    if (!b.m_Awoken)
                    {
                        b.m_Awoken = true;
                        Call(b, "Awake", null);
                    }
                    if (b.m_Enabled && go.activeInHierarchy)
                        Call(b, "OnEnable", null);
                }
                else
                {
                    if (b.m_Enabled && b.m_Awoken)
                        Call(b, "OnDisable", null);
                    b.StopAllCoroutines();
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                if (child.gameObject.m_ActiveSelf)
                    HierarchyActivationChanged(child.gameObject, nowActive);
            }
        }

        internal static void EnabledChanged(Behaviour behaviour, bool enabled)
        {
            MonoBehaviour b = behaviour as MonoBehaviour;
            // The message goes out whenever the behaviour has woken, even while its GameObject is
            // inactive, while Unity sends OnEnable and OnDisable only while the object is active
            // in the hierarchy.
            if (b != null && b.m_Awoken)
                Call(b, enabled ? "OnEnable" : "OnDisable", null);
        }

        internal static void ComponentDestroying(Component c, bool wasActive)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || b.m_Destroyed)
                return;
            if (wasActive && b.m_Enabled && b.m_Awoken)
                Call(b, "OnDisable", null);
            if (b.m_Awoken)
                Call(b, "OnDestroy", null);
            b.StopAllCoroutines();
            b.m_Invokes.Clear();
            s_Behaviours.Remove(b);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
                throw new NullReferenceException("routine is null");
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine();
            c.m_Owner = owner;
            c.m_Routine = routine;
            c.m_Stack.Push(routine);
            owner.m_Coroutines.Add(c);
            s_Coroutines.Add(c);
            Step(c);
            return c;
        }

        static bool Ready(Coroutine c)
        {
            if (c.m_Done || c.m_Owner.m_Destroyed || !c.m_Owner.gameObject.activeInHierarchy)
            {
                c.Stop();
                s_Coroutines.Remove(c);
                return false;
            }
            object w = c.m_Waiting;
            if (w == null || w is WaitForEndOfFrame)
                return Time.frameCount >= c.m_ResumeFrame;
            if (w is WaitForSeconds)
                return Time.time >= c.m_ResumeTime;
            if (w is Coroutine)
                return ((Coroutine)w).m_Done;
            if (w is AsyncOperation)
                return ((AsyncOperation)w).isDone;
            if (w is CustomYieldInstruction)
                return !((CustomYieldInstruction)w).keepWaiting;
            // Any other yielded value, such as a number, counts as ready on the next check, and
            // that check can come later in the same frame. Unity waits a frame for such a value,
            // as it does for null.
            return true;
        }

        static void Step(Coroutine c)
        {
            while (c.m_Stack.Count > 0 && !c.m_Done)
            {
                IEnumerator top = c.m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    more = false;
                    c.m_Stack.Clear();
                    break;
                }
                if (!more)
                {
                    c.m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator && !(y is CustomYieldInstruction))
                {
                    c.m_Stack.Push((IEnumerator)y);
                    continue;
                }
                c.m_Waiting = y;
                c.m_ResumeFrame = Time.frameCount + (y is WaitForEndOfFrame && !s_EndOfFrame ? 0 : 1);
                if (y is WaitForSeconds)
                    c.m_ResumeTime = Time.time + ((WaitForSeconds)y).m_Seconds;
                return;
            }
            c.m_Done = true;
            c.Stop();
            s_Coroutines.Remove(c);
        }

        /// <summary>Sends a message as Unity does; returns whether the behaviour has such a method.</summary>
        internal static bool Invoke(MonoBehaviour b, string method, object arg, bool withArg)
        {
            MethodInfo m = Find(b.GetType(), method, withArg);
            if (m == null)
                return false;
            Run(b, m, arg);
            return true;
        }

        internal static object Call(MonoBehaviour b, string method, object arg)
        {
            MethodInfo m = Find(b.GetType(), method, arg != null);
            return m == null ? null : Run(b, m, arg);
        }

        internal static void Send(Object target, string method)
        {
            MethodInfo m = Find(target.GetType(), method, false);
            if (m != null)
                Run(target, m, null);
        }

        static object Run(Object b, MethodInfo m, object arg)
        {
            try
            {
                return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
                return null;
            }
        }

        static MethodInfo Find(Type type, string name, bool withArg)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + withArg;
            MethodInfo found;
            if (s_Methods.TryGetValue(key, out found))
                return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name)
                        continue;
                    int n = m.GetParameters().Length;
                    if (n == 1 && withArg)
                    {
                        found = m;
                        break;
                    }
                    if (n == 0 && found == null)
                        found = m;
                }
            }
            s_Methods[key] = found;
            return found;
        }
    }
}
