using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Pages in a loop on the ScrollRect of its object: pages m_MinPageNum..m_MaxPageNum, m_PageLen wide, side
/// by side in the content. A drag of more than a fifth of a page turns to the next or previous page, past
/// the last page back to the first and before the first to the last; a shorter one falls back. The page
/// turned to goes to m_Callback and to the dots of pagePoint. Nothing turns unless canUse and multiPage.
/// </summary>
public class UIScrollRectLoop : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    public int m_PageLen = 100;
    public bool multiPage = true;
    public int m_MinPageNum = 0;
    public int m_MaxPageNum = 0;
    public PagePoint pagePoint;
    public bool canUse = true;
    public LuaFunction m_Callback;

    ScrollRect m_ScrollRect;
    int m_CurPage;
    float m_DragStartX;

    public void Awake()
    {
        m_ScrollRect = GetComponent<ScrollRect>();
        m_CurPage = m_MinPageNum;
        FreshPagePoint();
    }

    public void FreshPagePoint()
    {
        if (pagePoint != null)
        {
            pagePoint.SetPoint(m_MaxPageNum - m_MinPageNum + 1, m_CurPage - m_MinPageNum);
        }
    }

    /// <summary>
    /// Pages 0..length-1, the first one shown.
    /// </summary>
    public void SetLength(int length)
    {
        m_MinPageNum = 0;
        m_MaxPageNum = Mathf.Max(0, length - 1);
        multiPage = length > 1;
        MovePage(m_MinPageNum);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        m_DragStartX = m_ScrollRect.content.anchoredPosition.x;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        float moved = m_ScrollRect.content.anchoredPosition.x - m_DragStartX;
        int page = m_CurPage;
        if (canUse && multiPage && Mathf.Abs(moved) > m_PageLen / 5f)
        {
            page = moved < 0f ? m_CurPage + 1 : m_CurPage - 1;
        }
        MovePage(page);
    }

    public void MovePage(int page)
    {
        if (page > m_MaxPageNum)
        {
            page = m_MinPageNum;
        }
        else if (page < m_MinPageNum)
        {
            page = m_MaxPageNum;
        }
        m_CurPage = page;
        m_ScrollRect.velocity = Vector2.zero;
        Vector2 position = m_ScrollRect.content.anchoredPosition;
        m_ScrollRect.content.anchoredPosition = new Vector2(-(page - m_MinPageNum) * m_PageLen, position.y);
        FreshPagePoint();
        if (m_Callback != null)
        {
            m_Callback.Call(page);
        }
    }
}
