// Stand-in for DOTween's DG.Tweening.TweenSettingsExtensions (the library is not on this machine): chained
// settings and callbacks. Each On* replaces the callback set before; a killed tween is left as it is.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t != null && t.active)
                t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t != null && t.active)
                t.delay = delay;
            return t;
        }

        // loops -1 repeats forever.
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            if (t != null && t.active)
            {
                t.loops = loops == 0 ? 1 : loops < 0 ? -1 : loops;
                t.loopType = loopType;
            }
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween
        {
            if (t != null && t.active)
                t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetId<T>(this T t, object id) where T : Tween
        {
            if (t != null && t.active)
                t.id = id;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            if (t != null && t.active)
                t.target = target;
            return t;
        }

        // Once, the first time the tween plays after its delay (again after Restart).
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null && t.active)
                t.onStart = action;
            return t;
        }

        // When the tween starts playing after its delay (again after Restart).
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null && t.active)
                t.onPlay = action;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null && t.active)
                t.onUpdate = action;
            return t;
        }

        // At the end of each loop.
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null && t.active)
                t.onStepComplete = action;
            return t;
        }

        // Once, at the end of the last loop.
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null && t.active)
                t.onComplete = action;
            return t;
        }
    }
}
