// Stand-in for DOTween Pro's DG.Tweening.DOTweenAnimation (the library is not on this machine): a component that
// makes one tween of its own object from its fields when it starts (a move, a local move or rotation, a scale,
// or a fade of its CanvasGroup or Graphic), targeted at its GameObject.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening.Core
{
    public enum DOTweenAnimationType
    {
        Move = 1,
        LocalMove = 2,
        LocalRotate = 4,
        Scale = 5,
        Fade = 7
    }
}

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public DOTweenAnimationType animationType;
        public float delay;
        public float duration = 1f;
        public Ease easeType = Ease.OutQuad;
        public int loops = 1;
        public LoopType loopType;
        public string id = "";
        public bool autoPlay = true;
        public bool autoKill = true;
        public float endValueFloat;
        public Vector3 endValueV3;
        public Tween tween;

        void Start()
        {
            switch (animationType)
            {
                case DOTweenAnimationType.Move:
                    tween = transform.DOMove(endValueV3, duration);
                    break;
                case DOTweenAnimationType.LocalMove:
                    tween = transform.DOLocalMove(endValueV3, duration);
                    break;
                case DOTweenAnimationType.LocalRotate:
                    tween = transform.DOLocalRotate(endValueV3, duration);
                    break;
                case DOTweenAnimationType.Scale:
                    tween = transform.DOScale(endValueV3, duration);
                    break;
                case DOTweenAnimationType.Fade:
                    CanvasGroup group = GetComponent<CanvasGroup>();
                    Graphic graphic = GetComponent<Graphic>();
                    if (group != null)
                        tween = group.DOFade(endValueFloat, duration);
                    else if (graphic != null)
                        tween = DOTween.To(() => graphic.color.a, a => graphic.color = new Color(graphic.color.r, graphic.color.g, graphic.color.b, a), endValueFloat, duration);
                    break;
            }
            if (tween == null)
                return;
            tween.SetTarget(gameObject).SetDelay(delay).SetLoops(loops, loopType).SetAutoKill(autoKill).SetEase(easeType);
            if (!string.IsNullOrEmpty(id))
                tween.SetId(id);
            tween.onKill = () => tween = null;
            if (!autoPlay)
                tween.Pause();
        }

        // The live tweens of every DOTweenAnimation on this GameObject, in component order.
        public List<Tween> GetTweens()
        {
            List<Tween> result = new List<Tween>();
            foreach (DOTweenAnimation a in GetComponents<DOTweenAnimation>())
            {
                if (a.tween != null)
                    result.Add(a.tween);
            }
            return result;
        }

        public void DORestart(bool fromHere = false)
        {
            if (tween != null)
                tween.Restart();
        }
    }
}
