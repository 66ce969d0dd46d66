using DG.Tweening;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Pages of a horizontal ScrollRect on its object, each as wide as the view: a drag ends by gliding to the
/// page nearest to where the content was let go, the first and last pages being the ends; a new drag stops
/// the glide. The page glided to goes to MovePageCallBack.
/// </summary>
public class UIScrollRectMuti : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    const float GlideTime = 0.3f;

    public LuaFunction MovePageCallBack;

    ScrollRect m_ScrollRect;
    float m_StartX;
    Tweener m_Glide;

    void Awake()
    {
        m_ScrollRect = GetComponent<ScrollRect>();
        m_StartX = m_ScrollRect.content.localPosition.x;
    }

    float PageWidth
    {
        get
        {
            RectTransform view = m_ScrollRect.viewport != null ? m_ScrollRect.viewport : (RectTransform)transform;
            return Mathf.Max(1f, view.rect.width);
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (m_Glide != null)
        {
            m_Glide.Kill();
            m_Glide = null;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        float x = m_ScrollRect.content.localPosition.x;
        MovePage(Mathf.RoundToInt((m_StartX - x) / PageWidth));
    }

    public void MovePage(int page)
    {
        int last = Mathf.Max(0, Mathf.CeilToInt(m_ScrollRect.content.rect.width / PageWidth) - 1);
        page = Mathf.Clamp(page, 0, last);
        m_ScrollRect.velocity = Vector2.zero;
        m_Glide = m_ScrollRect.content.DOLocalMoveX(m_StartX - page * PageWidth, GlideTime);
        if (MovePageCallBack != null)
        {
            MovePageCallBack.Call(page);
        }
    }
}
