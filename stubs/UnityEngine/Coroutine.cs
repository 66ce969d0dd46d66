// Stand-in for Unity's coroutine types (the engine is not on this machine): Coroutine, the yield instructions
// and AsyncOperation. PlayerLoop resumes them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Waiting;
        internal int m_ResumeFrame;
        internal float m_ResumeTime;
        internal bool m_Done;

        internal void Stop()
        {
            m_Done = true;
            if (m_Owner != null)
                m_Owner.m_Coroutines.Remove(this);
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return !m_Predicate(); }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal Func<float> m_Progress;
        internal Action m_OnDone;
        bool m_Done;

        /// <summary>
        /// A handler added after SetDone is never called here, whereas Unity calls one added after
        /// completion right away.
        /// </summary>
        public event Action<AsyncOperation> completed;

        public virtual bool isDone
        {
            get { return m_Done; }
        }

        public virtual float progress
        {
            get { return m_Done ? 1f : (m_Progress != null ? m_Progress() : 0f); }
        }

        internal void SetDone()
        {
            if (m_Done)
                return;
            m_Done = true;
            if (m_OnDone != null)
                m_OnDone();
            if (completed != null)
                completed(this);
        }
    }
}
