// Stand-in for DOTween's DG.Tweening.Core.TweenerCore (the library is not on this machine): a tweener that reads
// its start value through a getter (or is given one) and writes interpolated values through a setter.
using System;

namespace DG.Tweening.Core
{
    internal sealed class TweenerCore<T> : Tweener
    {
        readonly DOGetter<T> m_Getter;
        readonly DOSetter<T> m_Setter;
        readonly Func<T, T, float, T> m_Lerp;
        readonly T m_End;
        T m_Start;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T startValue, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            m_Getter = getter;
            m_Setter = setter;
            m_Start = startValue;
            m_End = endValue;
            m_Lerp = lerp;
            this.duration = duration;
        }

        internal override void Startup()
        {
            if (m_Getter != null)
                m_Start = m_Getter();
        }

        internal override void Apply(float t)
        {
            m_Setter(m_Lerp(m_Start, m_End, t));
        }
    }
}
