// Stand-in for DOTween's DG.Tweening.TweenExtensions (the library is not on this machine): control and queries of
// one tween. A null or killed tween is ignored, as in the library's safe mode.
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        // With complete, jumps to the end first and fires OnComplete.
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active)
                return;
            if (complete)
                t.DoComplete();
            t.DoKill();
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t != null && t.active)
                t.isPlaying = false;
            return t;
        }

        // Back to the start values and plays again, with the delay unless includeDelay is false.
        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1f)
        {
            if (t != null)
                t.DoRestart(includeDelay, changeDelayTo);
        }

        public static bool IsPlaying(this Tween t)
        {
            return t != null && t.active && t.isPlaying;
        }

        public static float Duration(this Tween t, bool includeLoops = true)
        {
            if (t == null || !t.active)
                return 0f;
            if (!includeLoops)
                return t.duration;
            return t.loops < 0 ? float.PositiveInfinity : t.duration * t.loops;
        }

        public static float Delay(this Tween t)
        {
            return t != null && t.active ? t.delay : 0f;
        }
    }
}
