// Stand-in for Unity's UnityEngine.MonoBehaviour (the engine is not on this machine): coroutines and Invoke;
// the lifecycle messages are sent by PlayerLoop.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
        internal readonly List<PlayerLoop.PendingInvoke> m_Invokes = new List<PlayerLoop.PendingInvoke>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return PlayerLoop.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            IEnumerator routine = PlayerLoop.Call(this, methodName, value) as IEnumerator;
            return routine != null ? StartCoroutine(routine) : null;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
                routine.Stop();
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in m_Coroutines.ToArray())
            {
                if (c.m_MethodName == methodName)
                    c.Stop();
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in m_Coroutines.ToArray())
                c.Stop();
        }

        public void Invoke(string methodName, float time)
        {
            m_Invokes.Add(new PlayerLoop.PendingInvoke(methodName, Time.time + time, -1f));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            // repeatRate is not checked here, while Unity throws when it is 0.00001 or less.
            m_Invokes.Add(new PlayerLoop.PendingInvoke(methodName, Time.time + time, repeatRate));
        }

        public void CancelInvoke()
        {
            m_Invokes.Clear();
        }

        public void CancelInvoke(string methodName)
        {
            m_Invokes.RemoveAll(i => i.method == methodName);
        }
    }
}
