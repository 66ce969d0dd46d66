// Stand-in for DOTween's DG.Tweening.DOTween (the library is not on this machine): the generic To tweens and the
// list of live tweens. A hidden "[DOTween]" object (DontDestroyOnLoad) made on first use advances them in its
// Update by Time.deltaTime, each from the frame after the one it was made in. A tween whose Unity target was
// destroyed is killed with a warning, and one that throws is killed with a warning, as in the library's safe mode.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();
        static DOTweenComponent s_Component;

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new TweenerCore<float>(getter, setter, 0f, endValue, duration, Lerp), null);
        }

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Add(new TweenerCore<Vector2>(getter, setter, Vector2.zero, endValue, duration, Lerp), null);
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Add(new TweenerCore<float>(null, setter, startValue, endValue, duration, Lerp), null);
        }

        internal static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * t;
        }

        internal static Vector2 Lerp(Vector2 a, Vector2 b, float t)
        {
            return a + (b - a) * t;
        }

        internal static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * t;
        }

        internal static T Add<T>(T tween, object target) where T : Tween
        {
            if (!s_Component)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Component = go.AddComponent<DOTweenComponent>();
            }
            tween.target = target;
            s_Tweens.Add(tween);
            return tween;
        }

        internal static void Remove(Tween tween)
        {
            s_Tweens.Remove(tween);
        }

        // Runs action on every live tween whose target or id is targetOrId; returns how many.
        internal static int ForTarget(object targetOrId, Action<Tween> action)
        {
            int n = 0;
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (t.active && (ReferenceEquals(t.target, targetOrId) || (t.id != null && t.id.Equals(targetOrId))))
                {
                    action(t);
                    n++;
                }
            }
            return n;
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (!t.active || !t.isPlaying || t.createdFrame == Time.frameCount)
                    continue;
                UnityEngine.Object o = t.target as UnityEngine.Object;
                if (!ReferenceEquals(o, null) && !o)
                {
                    Debug.LogWarning("DOTween: the target of a tween was destroyed: the tween was killed");
                    t.DoKill();
                    continue;
                }
                try
                {
                    t.Update(deltaTime);
                }
                catch (Exception e)
                {
                    Debug.LogWarning("DOTween: an error inside a tween was taken care of and the tween killed > " + e);
                    t.DoKill();
                }
            }
        }

        // The engine destroyed the updater (PlayerLoop.Reset): every tween goes with it, without callbacks.
        internal static void Clear(DOTweenComponent component)
        {
            if (!ReferenceEquals(component, s_Component))
                return;
            foreach (Tween t in s_Tweens)
                t.active = t.isPlaying = false;
            s_Tweens.Clear();
            s_Component = null;
        }
    }
}
