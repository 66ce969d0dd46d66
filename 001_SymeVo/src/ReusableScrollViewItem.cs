/*
 * Base view for pooled list rows, linking each view and its Content in both directions. Reset
 * first unbinds any previous content, then binds the new one and lets the subclass fill it in. A
 * Content's ItemHeight of −1 means unmeasured, and Refresh sets it back to force re-measuring at
 * the next layout.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(LayoutElement))]
[RequireComponent(typeof(ContentSizeFitter))]
public abstract class ReusableScrollViewItem : LuaBehaviour
{
    private RectTransform m_rect;
    Content m_contentInItem;

    public RectTransform RectTransform
    {
        get
        {
            if (m_rect == null)
            {
                m_rect = GetComponent<RectTransform>();
            }
            return m_rect;
        }
    }

    public Content CurrentContent
    {
        get { return m_contentInItem; }
    }

    public virtual void Reset(Content content)
    {
        Clean();
        // Both sides are linked so the list can find a content's view and the view its content.
        m_contentInItem = content; //相互记录
        content.ItemInContent = this;
        OnReset(content);
    }

    public void Clean()
    {
        // Clearing the content's back-reference lets the list treat that content as needing a view
        // again.
        if (m_contentInItem != null)
        {
            m_contentInItem.ItemInContent = null;
            m_contentInItem = null;
        }
    }

    public float GetMinHeight()
    {
        // Read by the list to size its pool for the worst case of minimum-height rows.
        return GetComponent<LayoutElement>().minHeight;
    }

    /// <summary>
    /// Runs after the list has measured this content's height; the base version does nothing.
    /// </summary>
    internal virtual void AfterCalculateHeight(Content content)
    {
       
    }

    protected abstract void OnReset(Content content);

    public abstract class Content
    {
        public ReusableScrollViewItem ItemInContent;
        public float ItemHeight = -1;
        public void Refresh()
        {
            ItemHeight = -1;
        }
    }
}
