/*
 * Static helpers let Lua code drive DOTween animations on Unity objects and receive callbacks in
 * Lua. Each builder method checks its Unity object for null and registers the Lua function and any
 * Lua table with LuaRefUpdater against that object. It then creates a tween, optionally applies an
 * ease or delay, and attaches an OnComplete that calls back into Lua with the transform and table.
 * A second group of helpers works on tweens already built, or on DOTweenAnimation components, to
 * restart, pause, kill or hook callbacks. Ease, path type and path mode arrive from Lua as
 * integers and are cast straight to the DOTween enums.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using LuaInterface;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.UI;

namespace PelnoLor
{
    /// <summary>
    /// DoTween 辅助类
    /// </summary>
    public class DoTweenHelper
    {

        #region 位移，矢量

        /// <summary>
        /// Tweens the local position to endValue and calls func with the transform when it
        /// finishes; snapping makes DOTween round the animated values to whole numbers.
        /// </summary>
        public static Tween DoLocalMove(Transform transform, Vector3 endValue, float duration, bool snapping, LuaFunction func)
        {
            // A missing transform yields null instead of a tween, so Lua callers must check the
            // result before chaining on it.
            if (transform == null)
            {
                return null;
            }

            // The callback is registered against the transform before the tween is built, so that
            // Lua reference is handled together with the object it animates.
            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = transform.DOLocalMove(endValue, duration, snapping).OnComplete(()=>
            {
                // Unity's overloaded equality reports a destroyed object as null, so if the object
                // is destroyed before the tween completes, func is skipped rather than handed a
                // dead transform.
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }

        /// <summary>
        /// Same as the overload above, but the Lua table is also registered against the transform
        /// and passed back as the second callback argument.
        /// </summary>
        public static Tween DoLocalMove(Transform transform, Vector3 endValue, float duration, bool snapping, LuaFunction func, LuaTable luatable)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);
            LuaRefUpdater.AddToObj(luatable, transform);

            Tween tween = transform.DOLocalMove(endValue, duration, snapping).OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    // The table goes back to Lua unchanged, which lets the caller carry its own
                    // context into the completion handler without a closure.
                    func.Call(transform, luatable);
                }
            });

            return tween;
        }


        /// <summary>
        /// Animates only the local Y coordinate and leaves local X and Z as they are.
        /// </summary>
        public static Tween DoLocalMoveY(Transform transform, float endValue, float duration, bool snapping, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = transform.DOLocalMoveY(endValue, duration, snapping).OnComplete(()=>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }

        /// <summary>
        /// Unlike DoLocalMoveY, this moves the world-space Y, so the parent's transform does not
        /// affect the target height.
        /// </summary>
        public static Tween DoMoveY(Transform transform, float endValue, float duration, bool snapping, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = transform.DOMoveY(endValue, duration, snapping).OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }

        /// <summary>
        /// Local X move with an ease; the ease integer is cast to the Ease enum, so Lua must pass
        /// that enum's numeric values.
        /// </summary>
        public static Tween DoLocalMoveX(Transform transform, float endValue, float duration, bool snapping,int ease, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = transform.DOLocalMoveX(endValue, duration, snapping);

            // The ease and the callback are set on the tween after creation; this works because
            // DOTween tweens begin playing on a later update, not inside this call.
            tween.SetEase((Ease)ease);
            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }


        /// <summary>
        /// Local-space counterpart of the eased DoMove, calling func with the transform only.
        /// </summary>
        public static Tween DoLocalMoveWithEase(Transform transform, Vector3 endValue, float duration, bool snapping,int ease, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = transform.DOLocalMove(endValue, duration, snapping);

            tween.SetEase((Ease)ease);
            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }


     
        /// <summary>
        /// Eased local move that also hands the registered table back to the completion callback.
        /// </summary>
        public static Tween DoLocalMoveWithEase(Transform transform, Vector3 endValue, float duration, bool snapping, int ease, LuaFunction func, LuaTable luatable)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);
            LuaRefUpdater.AddToObj(luatable, transform);

            Tween tween = transform.DOLocalMove(endValue, duration, snapping);

            tween.SetEase((Ease)ease);
            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform, luatable);
                }
            });

            return tween;
        }


        /// <summary>
        /// World-space move with a context table; it behaves like DoMove without an ease, except
        /// that tb is passed to func.
        /// </summary>
        public static Tween DoMoveWithParams(Transform transform, Vector3 endValue, float duration, bool snapping, LuaFunction func, LuaTable tb)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);
            LuaRefUpdater.AddToObj(tb, transform);

            Tween tween = transform.DOMove(endValue, duration, snapping).OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform, tb);
                }
            });

            return tween;
        }

        #endregion
        #region 位移
        /// <summary>
        /// World-position move with the default ease, calling func with the transform when done.
        /// </summary>
        public static Tween DoMove(Transform transform, Vector3 endValue, float duration, bool snapping, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = transform.DOMove(endValue, duration, snapping).OnComplete(()=>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }

        /// <summary>
        /// World-position move with an explicit ease taken from an integer.
        /// </summary>
        public static Tween DoMove(Transform transform, Vector3 endValue, float duration, bool snapping,int ease, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = transform.DOMove(endValue, duration, snapping);
            tween.SetEase((Ease)ease);
            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }

        /// <summary>
        /// The fullest DoMove form: ease plus a table that is registered and then returned to func
        /// on completion.
        /// </summary>
        public static Tween DoMove(Transform transform, Vector3 endValue, float duration, bool snapping, int ease, LuaFunction func, LuaTable luatable)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);
            LuaRefUpdater.AddToObj(luatable, transform);

            Tween tween = transform.DOMove(endValue, duration, snapping);
            tween.SetEase((Ease)ease);
            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform, luatable);
                }
            });

            return tween;
        }

        #endregion


        #region 旋转

        /// <summary>
        /// RotateMode.LocalAxisAdd treats endValue as an amount to add around the local axes, not
        /// an absolute angle: a local rotation of (0,90,0) with endValue (0,45,0) ends at
        /// (0,135,0).
        /// </summary>
        public static Tween DoLocalRotate(Transform transform, Vector3 endValue, float duration, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = transform.DOLocalRotate(endValue, duration, RotateMode.LocalAxisAdd);

            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }

        #endregion

        #region 大小

        /// <summary>
        /// Tweens localScale, the value DOTween's DOScale drives, to endValue; a zero vector
        /// shrinks the object to nothing before func runs.
        /// </summary>
        public static Tween DoScale(Transform transform, Vector3 endValue, float duration, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = transform.DOScale(endValue, duration);

            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }

        /// <summary>
        /// Scale tween that returns the registered table to func as a second argument.
        /// </summary>
        public static Tween DoScale(Transform transform, Vector3 endValue, float duration, LuaFunction func, LuaTable luatable)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);
            LuaRefUpdater.AddToObj(luatable, transform);

            Tween tween = transform.DOScale(endValue, duration);

            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform, luatable);
                }
            });

            return tween;
        }

        #endregion

        #region UI透明度 CanvasGroup


        /// <summary>
        /// Fades through the CanvasGroup on the same object; without one it returns null, after the
        /// Lua references have already been registered.
        /// </summary>
        public static Tween DoFade(Transform transform, float endValue, float duration, LuaFunction func, LuaTable luatable)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);
            LuaRefUpdater.AddToObj(luatable, transform);

            CanvasGroup ngp = transform.GetComponent<CanvasGroup>();

            if (ngp != null)
            {
                // The getter and setter read and write alpha directly, and SetTarget makes the
                // CanvasGroup the tween's target, so DoReStart and DoPause on the transform do not
                // reach this fade.
                Tween tween = DOTween.To(() => { return ngp.alpha; },
                    x => { ngp.alpha = x; }, endValue, duration).SetTarget(ngp);

                tween.OnComplete(() =>
                {
                    if (transform == null)
                    {
                        return;
                    }

                    if (func != null)
                    {
                        func.Call(transform, luatable);
                    }
                });

                return tween;
            }

            return null;
        }

        /// <summary>
        /// Same fade without a table, so func receives only the transform.
        /// </summary>
        public static Tween DoFade(Transform transform, float endValue, float duration, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);


            CanvasGroup ngp = transform.GetComponent<CanvasGroup>();

            if (ngp != null)
            {
                Tween tween = DOTween.To(() => { return ngp.alpha; },
                    x => { ngp.alpha = x; }, endValue, duration).SetTarget(ngp);

                tween.OnComplete(() =>
                {
                    if (transform == null)
                    {
                        return;
                    }

                    if (func != null)
                    {
                        func.Call(transform);
                    }
                });

                return tween;
            }

            return null;
        }

        #endregion UI透明度

        #region RectTransform 位移

        /// <summary>
        /// Moves a UI element by anchoredPosition, which is relative to its anchors, not by world
        /// or local position.
        /// </summary>
        public static Tween DoAnchorMove(RectTransform transform, Vector2 endValue, float duration, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            // DOTween.To reads the start value from the getter when the tween starts and writes
            // each interpolated Vector2 through the setter.
            Tween tween = DOTween.To(() => { return transform.anchoredPosition; },
                    x => { transform.anchoredPosition = x; }, endValue, duration).SetTarget(transform);


            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }


        /// <summary>
        /// Anchored move with an integer ease cast to the Ease enum.
        /// </summary>
        public static Tween DoAnchorMove(RectTransform transform, Vector2 endValue, float duration,int ease, LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = DOTween.To(() => { return transform.anchoredPosition; },
                    x => { transform.anchoredPosition = x; }, endValue, duration).SetTarget(transform);
            tween.SetEase((Ease)ease);

          
            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }
        /// <summary>
        /// Adds a delay in seconds before the movement begins; the callback still fires only after
        /// the move itself ends.
        /// </summary>
        public static Tween DoAnchorMove(RectTransform transform, Vector2 endValue, float duration, int ease,float delay,LuaFunction func)
        {
            if (transform == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            Tween tween = DOTween.To(() => { return transform.anchoredPosition; },
                    x => { transform.anchoredPosition = x; }, endValue, duration).SetTarget(transform);
            tween.SetEase((Ease)ease);

            // SetDelay is applied before the tween starts playing, so the wait comes before the
            // first frame of motion.
            tween.SetDelay(delay);

            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }

        /// <summary>
        /// Moves transform to the anchoredPosition that target has at the moment of this call; if
        /// target moves later, the tween does not follow it.
        /// </summary>
        public static Tween DoAnchorMove(RectTransform transform, RectTransform target, float duration, int ease, LuaFunction func)
        {
            if (transform == null || target == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, transform);

            // The tween's target is the destination rect, not the moving one, so target-based
            // calls on the moving rect do not find this tween.
            Tween tween = DOTween.To(() => { return transform.anchoredPosition; },
                    x => { transform.anchoredPosition = x; }, target.anchoredPosition, duration).SetTarget(target);
            tween.SetEase((Ease)ease);


            tween.OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            return tween;
        }
        #endregion

        #region 路径移动
        /// <summary>
        /// Sends the transform along the world positions of the given transforms; nothing is
        /// returned, so the caller cannot pause or kill this tween through the result.
        /// </summary>
        public static void DoPath(Transform transform, Transform[] transforms, float duration, int type, int model, int ease, LuaFunction func)
        {
            if (transform == null || transforms == null)
            {
                return;
            }
            LuaRefUpdater.AddToObj(func, transform);
            // Waypoints are copied once, so moving the marker transforms after this call does not
            // change the path.
            Vector3[] paths = new Vector3[transforms.Length];
            for (int i = 0; i < transforms.Length; i++)
            {
                paths[i] = transforms[i].position;
            }
            // type and model are cast to PathType and PathMode in the same way as the ease
            // integers.
            var pathTween = transform.DOPath(paths, duration, (PathType)type, (PathMode)model).OnComplete(() =>
            {
                if (transform == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(transform);
                }
            });

            // The ease is set after OnComplete is attached; both take effect because the tween has
            // not started yet.
            pathTween.SetEase((Ease)ease);
        }
        #endregion

        #region 重新开始
        /// <summary>
        /// Restarts every tween whose DOTween target is this transform, which covers the
        /// shortcut-based moves, rotations and scales above but not the CanvasGroup fades.
        /// </summary>
        public static void DoReStart(Transform transform)
        {
            if (transform == null)
                return;
            transform.DORestart();

        }
        #endregion

        #region 暂停
        /// <summary>
        /// Pauses tweens targeting this transform; they stay alive and can be resumed or restarted.
        /// </summary>
        public static void DoPause(Transform transform)
        {
            if (transform == null)
                return;
            transform.DOPause();
        }
        #endregion

        #region 停止

        /// <summary>
        /// Only pauses the tween; setting the parameter to null clears this method's local copy, so
        /// the caller's reference and the tween itself remain alive.
        /// </summary>
        public static void Stop(Tween tweener)
        {
            tweener.Pause();
            tweener = null;

        }

        #endregion

        #region 工具方法
        /// <summary>
        /// Adds an OnStart callback that receives the tween itself, not a transform, and registers
        /// func against the tween's target cast to a Unity object.
        /// </summary>
        public static Tween OnStart(Tween tweener, LuaFunction func)
        {
            // Target is whatever the builder set: the transform for shortcut tweens, the
            // CanvasGroup for fades, and nothing for ValueTo tweens.
            LuaRefUpdater.AddToObj(func, tweener.target as UnityEngine.Object);

            tweener.OnStart(() =>
            {
                if (func != null)
                {
                    func.Call(tweener);
                }
            });

            return tweener;
        }


        /// <summary>
        /// OnPlay runs each time the tween starts playing, including after a pause, unlike OnStart,
        /// which runs once on the first start.
        /// </summary>
        public static Tween OnPlay(Tween tweener, LuaFunction func)
        {
            LuaRefUpdater.AddToObj(func, tweener.target as UnityEngine.Object);

            tweener.OnPlay(() =>
            {
                if (func != null)
                {
                    func.Call(tweener);
                }
            });

            return tweener;
        }


        /// <summary>
        /// The Lua function is called on every tween update, so costly Lua work here runs once per
        /// frame for as long as the tween plays.
        /// </summary>
        public static Tween OnUpdate(Tween tweener, LuaFunction func)
        {
            LuaRefUpdater.AddToObj(func, tweener.target as UnityEngine.Object);

            tweener.OnUpdate(() =>
            {
                if (func != null)
                {
                    func.Call(tweener);
                }
            });

            return tweener;
        }


        /// <summary>
        /// OnStepComplete fires at the end of each loop, while OnComplete fires only once all loops
        /// are done.
        /// </summary>
        public static Tween OnStepComplete(Tween tweener, LuaFunction func)
        {
            LuaRefUpdater.AddToObj(func, tweener.target as UnityEngine.Object);

            tweener.OnStepComplete(() =>
            {
                if (func != null)
                {
                    func.Call(tweener);
                }
            });

            return tweener;
        }


        /// <summary>
        /// DOTween stores a single OnComplete callback, so this replaces the transform callback set
        /// by the builder methods, and func receives the tween instead.
        /// </summary>
        public static Tween OnComplete(Tween tweener, LuaFunction func)
        {
            LuaRefUpdater.AddToObj(func, tweener.target as UnityEngine.Object);

            tweener.OnComplete(() =>
             {
                 if (func != null)
                 {
                     func.Call(tweener);
                 }
             });

            return tweener;
        }


        /// <summary>
        /// Restart rewinds the tween to its start and plays it again.
        /// </summary>
        public static Tween Play(Tween tweener)
        {
            tweener.Restart();

            return tweener;
        }


        /// <summary>
        /// Restarts first and then sets OnComplete, replacing any previous completion callback; the
        /// new one still fires because completion comes on a later update.
        /// </summary>
        public static Tween Play(Tween tweener, LuaFunction func)
        {
            LuaRefUpdater.AddToObj(func, tweener.target as UnityEngine.Object);

            tweener.Restart();

            tweener.OnComplete(() =>
            {
                if (func != null)
                {
                    func.Call(tweener);
                }
            });

            return tweener;
        }


        /// <summary>
        /// Restarts tweens from a DOTweenAnimation on the object and calls func when the longest
        /// matching one finishes.
        /// </summary>
        public static Tween Play(GameObject tweenerGo, string id, LuaFunction func)
        {
            if (tweenerGo == null)
            {
                return null;
            }

            LuaRefUpdater.AddToObj(func, tweenerGo);

            DOTweenAnimation doTween = tweenerGo.GetComponent<DOTweenAnimation>();
            if (doTween == null)
            {
                return null;
            }

            // With an empty id, or when nothing matches, the component's own tween is used without
            // being restarted and only gets the callback.
            Tween tween = doTween.tween;
            float maxFinalDuration = 0.0f;

            if (!String.IsNullOrEmpty(id))
            {
                List<Tween> tweens = doTween.GetTweens();

                if (tweens == null)
                {
                    return null;
                }

                // Every tween whose id matches is restarted, but only the one that ends last keeps
                // the callback.
                for (int i = 0; i < tweens.Count; ++i)
                {
                    // Tweens with no id are skipped, because calling ToString on null would throw.
                    if (tweens[i].id == null)
                        continue;

                    // Ids are compared as text, so a tween with a numeric id matches the same
                    // digits passed as a string.
                    if (tweens[i].id.ToString() == id)
                    {
                        tweens[i].Restart();

                        // Total time is duration plus delay: a 1s tween with 0.5s delay gives 1.5,
                        // and a 2s tween with no delay gives 2, so the second is picked.
                        float finalDuration = tweens[i].Duration() + tweens[i].Delay();

                        // The strict comparison keeps the first tween when two have equal totals.
                        if (maxFinalDuration < finalDuration)
                        {
                            maxFinalDuration = finalDuration;
                            tween = tweens[i];
                        }
                    }
                }
            }

            // The completion check uses the GameObject, not the tween target, to detect
            // destruction.
            tween.OnComplete(() =>
            {
                if (tweenerGo == null)
                {
                    return;
                }

                if (func != null)
                {
                    func.Call(tween);
                }
            });

            return tween;
        }


        /// <summary>
        /// Pauses every tween in the list returned by the object's DOTweenAnimation; it does
        /// nothing if the object, the component or the list is missing.
        /// </summary>
        public static void Pause(GameObject tweenerGo)
        {
            if (tweenerGo == null)
            {
                return;
            }

            DOTweenAnimation doTween = tweenerGo.GetComponent<DOTweenAnimation>();
            if (doTween == null)
            {
                return;
            }

            List<Tween> tweens = doTween.GetTweens();

            if (tweens == null)
            {
                return;
            }

            for (int i = 0; i < tweens.Count; ++i)
            {
                tweens[i].Pause();
            }
        }

        /// <summary>
        /// Kill(false) stops the tween where it is, without jumping to the end value, so its
        /// OnComplete callback does not run.
        /// </summary>
        public static void Kill(Tween tween)
        {
            tween.Kill(false);
        }

        #endregion


        #region 动态赋值


        /// <summary>
        /// Tweens a float from start to end and passes each value to the Lua setter; no target is
        /// set and nothing is registered with LuaRefUpdater.
        /// </summary>
        public static Tweener ValueTo(float start, float end, LuaFunction setter, float duration, int easeType)
        {
            // This DOTween.To overload takes a setter and explicit start value, so no getter is
            // read and the tween begins at start even if the Lua side holds another value.
            Tweener tweener = DOTween.To((value) =>
            {
                setter.Call(value);
            }, start, end, duration).SetEase((Ease)easeType);

            return tweener;
        }
        #endregion
    }
}
