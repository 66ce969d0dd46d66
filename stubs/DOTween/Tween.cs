// Stand-in for DOTween's DG.Tweening.Tween and Tweener (the library is not on this machine): the timeline of one
// tween (delay, loops, ease, callbacks). DOTween advances it once a frame; start values are read when the delay
// ends, as the library does.
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        // Frame times are sums of floats: a delay or an end this close counts as reached.
        const float Epsilon = 1e-4f;

        public object id;
        public object target;

        internal TweenCallback onStart, onPlay, onUpdate, onStepComplete, onComplete, onKill;
        internal float duration, delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool autoKill = true;
        internal bool active = true;
        internal bool isPlaying = true;
        internal readonly int createdFrame = Time.frameCount;
        float m_DelayElapsed, m_Elapsed;
        int m_CompletedLoops;
        bool m_StartupDone, m_PlayedOnce, m_Complete;

        // Reads the start value (once, at the first update after the delay or at the first rewind/complete).
        internal abstract void Startup();

        // Sets the value at eased progress t (0 = start, 1 = end; past 1 on incremental loops).
        internal abstract void Apply(float t);

        internal void Update(float dt)
        {
            if (m_DelayElapsed < delay)
            {
                m_DelayElapsed += dt;
                if (m_DelayElapsed < delay - Epsilon)
                    return;
                dt = Mathf.Max(0f, m_DelayElapsed - delay);
                m_DelayElapsed = delay;
            }
            Goto(m_Elapsed + dt, true);
        }

        void Goto(float time, bool fromUpdate)
        {
            if (!m_StartupDone)
            {
                m_StartupDone = true;
                Startup();
            }
            if (fromUpdate && !m_PlayedOnce)
            {
                m_PlayedOnce = true;
                Call(onStart);
                Call(onPlay);
            }
            m_Elapsed = time;
            bool complete = loops > 0 && time >= duration * loops - Epsilon;
            int loop;
            float pos;
            if (complete)
            {
                loop = loops - 1;
                pos = 1f;
            }
            else if (duration > 0f)
            {
                loop = (int)(time / duration);
                pos = (time - loop * duration) / duration;
            }
            else
            {
                loop = 0;
                pos = 1f;
            }
            if (loopType == LoopType.Yoyo && (loop & 1) == 1)
                pos = 1f - pos;
            float t = EaseManager.Evaluate(ease, pos);
            Apply(loopType == LoopType.Incremental ? t + loop : t);
            Call(onUpdate);
            int done = complete ? loops : loop;
            for (; m_CompletedLoops < done && active; m_CompletedLoops++)
                Call(onStepComplete);
            if (complete && !m_Complete && active)
            {
                m_Complete = true;
                isPlaying = false;
                Call(onComplete);
                if (autoKill && m_Complete)
                    DoKill();
            }
        }

        internal void DoComplete()
        {
            if (active && !m_Complete && loops > 0)
                Goto(duration * loops, false);
        }

        internal void DoRestart(bool includeDelay, float changeDelayTo)
        {
            if (!active)
                return;
            if (changeDelayTo >= 0f)
                delay = changeDelayTo;
            if (!m_StartupDone)
            {
                m_StartupDone = true;
                Startup();
            }
            Apply(0f);
            m_DelayElapsed = includeDelay ? 0f : delay;
            m_Elapsed = 0f;
            m_CompletedLoops = 0;
            m_PlayedOnce = m_Complete = false;
            isPlaying = true;
        }

        internal void DoKill()
        {
            if (!active)
                return;
            active = isPlaying = false;
            DOTween.Remove(this);
            Call(onKill);
        }

        static void Call(TweenCallback callback)
        {
            if (callback != null)
                callback();
        }
    }

    public abstract class Tweener : Tween
    {
    }
}
