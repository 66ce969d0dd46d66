// Stand-in for DOTween's ease evaluation (DG.Tweening.Core.Easing; the library is not on this machine): Robert
// Penner's equations on normalized time, with the library's defaults (overshoot/amplitude 1.70158, elastic period
// 0.3, 0.45 in-out). Unset (0) and values without an equation here (the Flash eases) evaluate as OutQuad, the default.
using System;

namespace DG.Tweening.Core
{
    /// <summary>
    /// Turns normalized progress t into eased progress. DOTween's EaseManager.Evaluate is given
    /// elapsed time, duration, overshoot or amplitude and period, while this stub takes only t and
    /// builds the constants in, so no tween can change them.
    /// </summary>
    internal static class EaseManager
    {
        const float Overshoot = 1.70158f;

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
                case Ease.InQuad: return In(t, 2);
                case Ease.InOutQuad: return InOut(t, 2);
                case Ease.InCubic: return In(t, 3);
                case Ease.OutCubic: return Out(t, 3);
                case Ease.InOutCubic: return InOut(t, 3);
                case Ease.InQuart: return In(t, 4);
                case Ease.OutQuart: return Out(t, 4);
                case Ease.InOutQuart: return InOut(t, 4);
                case Ease.InQuint: return In(t, 5);
                case Ease.OutQuint: return Out(t, 5);
                case Ease.InOutQuint: return InOut(t, 5);
                case Ease.InExpo: return t <= 0f ? 0f : Pow(2f, 10f * (t - 1f));
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - Pow(2f, -10f * t);
                case Ease.InOutExpo:
                    if (t <= 0f || t >= 1f)
                        return t <= 0f ? 0f : 1f;
                    return t < 0.5f ? 0.5f * Pow(2f, 20f * t - 10f) : 1f - 0.5f * Pow(2f, 10f - 20f * t);
                case Ease.InCirc: return 1f - (float)Math.Sqrt(1f - t * t);
                case Ease.OutCirc: return (float)Math.Sqrt(1f - (t - 1f) * (t - 1f));
                case Ease.InOutCirc:
                    return t < 0.5f ? 0.5f * (1f - (float)Math.Sqrt(1f - 4f * t * t))
                        : 0.5f * ((float)Math.Sqrt(1f - (2f * t - 2f) * (2f * t - 2f)) + 1f);
                case Ease.InElastic: return t <= 0f || t >= 1f ? t : -Elastic(t - 1f, 0.3f, t - 1f);
                case Ease.OutElastic: return t <= 0f || t >= 1f ? t : Elastic(-t, 0.3f, t) + 1f;
                case Ease.InOutElastic:
                    if (t <= 0f || t >= 1f)
                        return t;
                    return t < 0.5f ? -0.5f * Elastic(2f * t - 1f, 0.45f, 2f * t - 1f)
                        : 0.5f * Elastic(1f - 2f * t, 0.45f, 2f * t - 1f) + 1f;
                case Ease.InBack: return Back(t, Overshoot);
                case Ease.OutBack: return Back(t - 1f, Overshoot) + 1f;
                case Ease.InOutBack:
                    return t < 0.5f ? 0.5f * Back(2f * t, Overshoot * 1.525f)
                        : 0.5f * Back(2f * t - 2f, Overshoot * 1.525f) + 1f;
                case Ease.InBounce: return 1f - OutBounce(1f - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutBounce: return t < 0.5f ? 0.5f * (1f - OutBounce(1f - 2f * t)) : 0.5f * OutBounce(2f * t - 1f) + 0.5f;
                default: return Out(t, 2);
            }
        }

        static float Pow(float x, float y)
        {
            return (float)Math.Pow(x, y);
        }

        static float In(float t, int n)
        {
            return Pow(t, n);
        }

        static float Out(float t, int n)
        {
            return 1f - Pow(1f - t, n);
        }

        static float InOut(float t, int n)
        {
            return t < 0.5f ? Pow(2f, n - 1) * Pow(t, n) : 1f - 0.5f * Pow(2f - 2f * t, n);
        }

        // The back curve u*u*((s+1)*u - s) of the in side (u >= 0), mirrored for the out side (u < 0).
        static float Back(float u, float s)
        {
            return u < 0f ? u * u * ((s + 1f) * u + s) : u * u * ((s + 1f) * u - s);
        }

        // a * 2^(10*e) * sin((x - s) * 2pi / p): the decaying sine of the elastic eases.
        static float Elastic(float e, float period, float x)
        {
            float s = period / (2f * (float)Math.PI) * (float)Math.Asin(1f / Overshoot);
            return Overshoot * Pow(2f, 10f * e) * (float)Math.Sin((x - s) * 2f * Math.PI / period);
        }

        static float OutBounce(float t)
        {
            const float d = 2.75f;
            if (t < 1f / d)
                return Bounce(t);
            if (t < 2f / d)
                return Bounce(t - 1.5f / d) + 0.75f;
            if (t < 2.5f / d)
                return Bounce(t - 2.25f / d) + 0.9375f;
            return Bounce(t - 2.625f / d) + 0.984375f;
        }

        static float Bounce(float u)
        {
            return 7.5625f * u * u;
        }
    }
}
