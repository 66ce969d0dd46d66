/*
 * Uses DOTween to scale the object to m_tweenScale while a pointer is held down, and back to the
 * scale it had at Start when released; OnClick plays both steps in sequence.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class TweenScale : MonoBehaviour,IPointerDownHandler,IPointerUpHandler{

	public Vector3 m_tweenScale = new Vector3(1.2f,1.2f,1.2f);
    public float m_tweenTime = 0.2f;
    Vector3 m_oriScale = Vector3.zero;

    public void Start()
    {
        m_oriScale = transform.localScale;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        transform.DOScale(m_tweenScale, m_tweenTime);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        transform.DOScale(m_oriScale, m_tweenTime);
    }

    public void OnClick()
    {
        Tweener tween = transform.DOScale(m_tweenScale, m_tweenTime);
        // The shrink back starts only when the grow tween completes.
        tween.OnComplete(()=> { transform.DOScale(m_oriScale, m_tweenTime); });
    }
}
