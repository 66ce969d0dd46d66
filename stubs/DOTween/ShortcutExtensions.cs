// Stand-in for DOTween's DG.Tweening.ShortcutExtensions and its UI module's CanvasGroup.DOFade (the library is
// not on this machine): tweens of Unity properties, targeted at the object they are called on. With snapping,
// values are rounded to whole numbers.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Each shortcut wraps one Unity property in a getter and a setter and hands the tween to
    /// DOTween.Add, with the called object as its target. The start value begins as a placeholder,
    /// which the getter replaces when the tween starts.
    /// </summary>
    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Float(target, () => target.alpha, x => target.alpha = x, endValue, duration, false);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Vector(target, () => target.position, v => target.position = v, endValue, duration, snapping);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Float(target, () => target.position.y, y =>
            {
                Vector3 p = target.position;
                p.y = y;
                target.position = p;
            }, endValue, duration, snapping);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Vector(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Float(target, () => target.localPosition.x, x =>
            {
                Vector3 p = target.localPosition;
                p.x = x;
                target.localPosition = p;
            }, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Float(target, () => target.localPosition.y, y =>
            {
                Vector3 p = target.localPosition;
                p.y = y;
                target.localPosition = p;
            }, endValue, duration, snapping);
        }

        // Fast and FastBeyond360 turn to the end angles (the shortest way, or through the Euler values);
        // LocalAxisAdd and WorldAxisAdd turn by endValue about the local or the parent's axes.
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Quaternion end = Quaternion.Euler(endValue);
            System.Func<Quaternion, Quaternion, float, Quaternion> lerp;
            switch (mode)
            {
                case RotateMode.LocalAxisAdd:
                    lerp = (a, b, t) => a * Quaternion.Euler(endValue * t);
                    break;
                case RotateMode.WorldAxisAdd:
                    lerp = (a, b, t) => Quaternion.Euler(endValue * t) * a;
                    break;
                case RotateMode.FastBeyond360:
                    lerp = null;
                    break;
                default:
                    lerp = (a, b, t) => Quaternion.Lerp(a, b, t);
                    break;
            }
            if (lerp == null)
                return DOTween.Add(new TweenerCore<Vector3>(() => target.localEulerAngles, v => target.localEulerAngles = v, Vector3.zero, endValue, duration, DOTween.Lerp), target);
            return DOTween.Add(new TweenerCore<Quaternion>(() => target.localRotation, q => target.localRotation = q, Quaternion.identity, end, duration, lerp), target);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Vector(target, () => target.localScale, v => target.localScale = v, endValue, duration, false);
        }

        /// <summary>
        /// pathMode is dropped here. DOTween's DOPath also takes a resolution and a gizmo colour,
        /// which this stub lacks.
        /// </summary>
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D)
        {
            return DOTween.Add(new PathTweener(target, path, duration, pathType), target);
        }

        // Restarts the tweens whose target or id is this component; returns how many.
        public static int DORestart(this Component target, bool includeDelay = true)
        {
            return DOTween.ForTarget(target, t => t.DoRestart(includeDelay, -1f));
        }

        public static int DOPause(this Component target)
        {
            return DOTween.ForTarget(target, t => t.isPlaying = false);
        }

        static Tweener Float(Object target, DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration, bool snapping)
        {
            System.Func<float, float, float, float> lerp = DOTween.Lerp;
            if (snapping)
                lerp = (a, b, t) => (float)System.Math.Round(DOTween.Lerp(a, b, t));
            return DOTween.Add(new TweenerCore<float>(getter, setter, 0f, endValue, duration, lerp), target);
        }

        static Tweener Vector(Object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration, bool snapping)
        {
            System.Func<Vector3, Vector3, float, Vector3> lerp = DOTween.Lerp;
            if (snapping)
            {
                lerp = (a, b, t) =>
                {
                    Vector3 v = DOTween.Lerp(a, b, t);
                    return new Vector3((float)System.Math.Round(v.x), (float)System.Math.Round(v.y), (float)System.Math.Round(v.z));
                };
            }
            return DOTween.Add(new TweenerCore<Vector3>(getter, setter, Vector3.zero, endValue, duration, lerp), target);
        }
    }
}
