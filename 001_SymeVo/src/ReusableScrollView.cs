/*
 * A virtualised vertical list that keeps a small pool of item views and rebinds them to whichever
 * contents are in view. Position is one number, Value, where Value × content count is the
 * fractional index of the top item. SetValue turns it into a top index, lays out items from there
 * through SetIndex, and shifts the content by the fractional part. Drags, LateUpdate inertia and
 * spring, ValueTo tweens and an optional ReusableScrollViewBar all write through Value. When
 * content is shorter than the viewport, or is pulled down past the top, the content RectTransform
 * is moved directly instead, then sprung back until value mode resumes; Initialize must be called
 * before anything else.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ReusableScrollView : MonoBehaviour, IDragHandler, IEndDragHandler, IInitializePotentialDragHandler
{
    [SerializeField]
    float m_verticalSpacing = 25;
    [SerializeField]
    float m_scrollSensitivity = 1;
    [SerializeField]
    float m_inertiaSensitivity = 0.2f;
    [SerializeField]
    float m_springVelocity = 0.2f;
    [SerializeField]
    private RectTransform m_scrollViewContent;
    [SerializeField]
    private RectTransform m_scrollViewViewport;
    [SerializeField]
    private ReusableScrollViewBar m_scrollbarAttach;
    [SerializeField]
    private ReusableScrollViewItem m_itemPrefab;
    /// <summary>
    /// When set, ContentManager reverses indexing so that newly added contents appear at index 0,
    /// the top of the list.
    /// </summary>
    [SerializeField, Space(10)]
    private bool m_isAddFront = false;
    private float m_value;
    public float Value
    {
        get { return m_value; }
        private set { SetValue(value); }
    }

    /// <summary>
    /// Created in Initialize; Reset, Add and the value logic all assume it exists.
    /// </summary>
    ContentManager m_contentManager = null;
    /// <summary>
    /// The pool of every item view ever instantiated; views are never destroyed, only rebound or
    /// parked.
    /// </summary>
    List<ReusableScrollViewItem> m_itemList = null;
    List<ReusableScrollViewItem> m_occupiedItems = new List<ReusableScrollViewItem>();
    List<ReusableScrollViewItem.Content> m_unassignedContents= new List<ReusableScrollViewItem.Content>();
    bool m_isDrag;
    int m_frameCountEveryScroll;
    float m_scrollVelocity;
    Vector2 m_firstTouchPos;
    Vector2 m_lastTouchPos;
    Vector2 m_prevTouchPos;
    Vector2 m_currTouchPos;
    /// <summary>
    /// Cached maximum Value, valid while m_prevDataCount equals the content count; Reset zeroes
    /// that count to force a recompute.
    /// </summary>
    float m_lastItemStateValue;
    int m_prevDataCount;

    float m_halfScrollViewHeight;
    /// <summary>
    /// Index of the content shown at the top, or null when the list is empty.
    /// </summary>
    int? m_topContentIndex;
    /// <summary>
    /// Number of contents laid out from the top index: the rest of the list, capped at the
    /// preferred view count.
    /// </summary>
    int m_contentCount;
    int m_preferredItemCountInView;

    /// <summary>
    /// False while the content is being dragged or sprung directly (UGUI mode), true while Value
    /// drives the layout; it starts false.
    /// </summary>
    bool m_isValueDriven;
    /// <summary>
    /// Delays the return to value mode by one rested frame after the spring-back settles.
    /// </summary>
    bool m_isJudgeUguiModeToNormalMode;
    Vector2 m_preTouchPosInUguiMode;
    /// <summary>
    /// Stays null for an overlay canvas, which is the camera Unity expects for screen-to-rect
    /// conversion in that mode.
    /// </summary>
    Camera m_camera;
    Tweener m_tweener;

    int GetViewItemCout()
    {
        // Pool size for a viewport filled with minimum-height items, plus one for a partly visible
        // row. Example: viewport 600, spacing 25, min height 100 gives ceil(625 / 125) + 1 = 6.
        return Mathf.CeilToInt((m_scrollViewViewport.rect.height + m_verticalSpacing) / (m_itemPrefab.GetMinHeight() + m_verticalSpacing)) + 1;
    }

    public void Initialize()
    {
        if (null == m_itemPrefab)
        {
            throw new System.InvalidOperationException("Missing ItemPrefab");
        }

        m_contentManager = new ContentManager(m_isAddFront);
        m_halfScrollViewHeight = 0.5f * m_scrollViewViewport.rect.height;
        m_preferredItemCountInView = GetViewItemCout();
        m_itemList = new List<ReusableScrollViewItem>();
        if (m_scrollbarAttach != null)
        {
            m_scrollbarAttach.AddOnValueChangedListner(WhenScrollbarOnValueChange);
        }

        var canvas = transform.GetComponentInParent<Canvas>();
        if (canvas.renderMode != RenderMode.ScreenSpaceOverlay)
        {
            m_camera = canvas.worldCamera;
        }
    }

    public void Reset(List<ReusableScrollViewItem.Content> contents, bool toHead = true)
    {
        m_preferredItemCountInView = GetViewItemCout();
        m_halfScrollViewHeight = 0.5f * m_scrollViewViewport.rect.height;
        m_prevDataCount = 0;

        m_contentManager.Reset(contents);
        if (toHead)
        {
            Value = 0;
        }
        else
        {
            // Re-assigning the same Value re-lays out the new contents at the current scroll
            // position.
            Value = Value;
        }
        SetScrollbarSize();
        GetLastItemValue();
    }

    public void ValueTo(float endValue, float duration = 0)
    {
        if (IsLess())
        {
            return;
        }
        // Targets outside 0 to the last-item value are clamped before either the jump or the
        // tween.
        endValue = Mathf.Clamp(endValue, 0, GetLastItemValue());

        if (Mathf.Approximately(duration, 0))
        {
            Value = endValue;
        }
        else
        {
            StopTweener();
            // Starting a new tween first kills any running one, so only the latest target is
            // animated.
            m_tweener = DOTween.To(() => Value, v => Value = v, endValue, duration).SetEase(Ease.OutCubic);
        }
    }

    private void StopTweener()
    {
        if (m_tweener != null && m_tweener.IsPlaying())
        {
            m_tweener.Kill();
            m_tweener = null;
        }
    }

    public void Add(ReusableScrollViewItem.Content content)
    {
        // While everything still fits in the viewport, the list jumps back to the top; otherwise
        // the view is kept where it is.
        if (m_scrollViewContent.rect.height < m_scrollViewViewport.rect.height)
        {
            AddAndUpdate(content);
        }
        else
        {
            AddAndDontUpdate(content);
        }
        SetScrollbarSize();
        if (!IsLess())
        {
            GetLastItemValue();
        }
    }

    #region 实现各种事件接口

    void IInitializePotentialDragHandler.OnInitializePotentialDrag(PointerEventData eventData)
    {
        StopTweener();
        // Clears every touch sample and the inertia, so a new press starts from a standstill.
        m_firstTouchPos = m_lastTouchPos = m_currTouchPos = m_prevTouchPos = Vector2.zero;
        m_frameCountEveryScroll = 0;
        m_scrollVelocity = 0;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(m_scrollViewViewport, eventData.position, eventData.pressEventCamera, out m_currTouchPos))
        {
            m_firstTouchPos = m_currTouchPos;
            if (IsLess())
            {
                m_preTouchPosInUguiMode = m_currTouchPos;
            }
        }
    }
    void IDragHandler.OnDrag(PointerEventData eventData)
    {
        m_isDrag = true;
        if (IsLess() || !m_isValueDriven)
        {
            // In UGUI mode the content follows the pointer's vertical movement directly, measured
            // from the previous pointer position.
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(m_scrollViewViewport, Input.mousePosition, m_camera, out var pos))
            {
                var dPos = m_scrollViewContent.localPosition;
                dPos.y += pos.y - m_preTouchPosInUguiMode.y;
                m_scrollViewContent.localPosition = dPos;
                m_preTouchPosInUguiMode = pos;
            }
        }
        else
        {
            // Pulling down while already at the top switches to UGUI mode, so the content can be
            // overdragged and later sprung back.
            if (Mathf.Approximately(0, Value))
            {
                if (eventData.delta.y < 0)
                {
                    m_isJudgeUguiModeToNormalMode = false;
                    m_isValueDriven = false;
                    RectTransformUtility.ScreenPointToLocalPointInRectangle(m_scrollViewViewport, eventData.position, eventData.pressEventCamera, out m_preTouchPosInUguiMode);
                    return;
                }
            }

            m_prevTouchPos = m_currTouchPos;
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(m_scrollViewViewport, eventData.position, eventData.pressEventCamera, out m_currTouchPos))
            {
                // Each drag frame converts the pointer's vertical movement into a Value change;
                // the frame count later scales the fling speed.
                Value = GetCurrentValue(Value);
                ++m_frameCountEveryScroll;
            }
        }
    }
    void IEndDragHandler.OnEndDrag(PointerEventData eventData)
    {
        m_isDrag = false;
        // Ignores flings whose last frame moved less than 2 pixels, so a slow release stops
        // without inertia.
        if(IsLess() || !m_isValueDriven || Mathf.Abs(eventData.delta.y) < 2)
        {
            return;
        }
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(m_scrollViewViewport, eventData.position, eventData.pressEventCamera, out m_lastTouchPos))
        {
            if (Mathf.Abs(m_lastTouchPos.y) >= m_halfScrollViewHeight)
            {
                // Clamps the release point to the viewport's half height, which caps the fling
                // distance.
                m_lastTouchPos.y = Mathf.Sign(m_lastTouchPos.y) * m_halfScrollViewHeight;
            }
            // Fling speed is the total drag distance spread over a third of the drag frames, with
            // at least one frame. Example: 300 units over 9 frames gives 300 / 3 = 100 per frame.
            m_scrollVelocity = (m_lastTouchPos.y - m_firstTouchPos.y) / Mathf.Max(Mathf.CeilToInt(0.3333f * m_frameCountEveryScroll), 1);
        }
    }
    #endregion

    private void LateUpdate()
    {
        if (!m_isDrag)
        {
            if (IsLess() || !m_isValueDriven)// 回弹
            {
                var pos = m_scrollViewContent.localPosition;
                // SmoothStep with t = 0.2 moves 3·0.04 − 2·0.008 = 0.104 of the remaining gap each
                // frame, easing the content back to its rest height.
                pos.y = Mathf.SmoothStep(m_scrollViewContent.localPosition.y, m_halfScrollViewHeight, m_springVelocity);
                m_scrollViewContent.localPosition = pos;
            }
        }

        if (!m_isValueDriven)
        {
            if (m_scrollVelocity == 0)
            {
                var pos = m_scrollViewContent.localPosition;
                // The content counts as at rest within half a unit of its rest height; the second
                // such frame switches back to value mode at the top.
                if (pos.y - m_halfScrollViewHeight > -0.5f)
                {
                    if (!m_isJudgeUguiModeToNormalMode)
                    {
                        m_isJudgeUguiModeToNormalMode = true;
                        return;
                    }
                    m_isValueDriven = true;
                    Value = 0;
                }
            }
        }
        else
        {
            if(IsLess())
            {
                return;
            }
            if (Value > 0 && Value < GetLastItemValue())
            {
                // Inertia keeps 1 − m_inertiaSensitivity of its speed each frame (80% with 0.2),
                // and it runs only strictly inside the range. The early return skips the edge
                // spring while inertia still moves the value.
                m_scrollVelocity = Mathf.Lerp(m_scrollVelocity, 0, m_inertiaSensitivity);
                float curValue = GetCurrentValue(Value, m_scrollVelocity);
                if (!Mathf.Approximately(curValue, Value))
                {
                    Value = curValue;
                    return;
                }
            }

            // Once inertia has settled, a Value beyond either end springs toward 0 or the
            // last-item value, but only after the finger is lifted.
            float? endValue = null;
            if (Value < 0)
            {
                endValue = 0;
            }
            else
            {
                var max = GetLastItemValue();
                if (Value > max)
                {
                    endValue = max;
                }
            }
            if (endValue.HasValue && !m_isDrag)
            {
                float v = Mathf.SmoothStep(Value, endValue.Value, m_springVelocity);
                if (!Mathf.Approximately(Value, v))
                {
                    Value = v;
                }
            }
        }
    }

    private void SetValue(float val)
    {
        // Non-finite values are dropped, such as those from GetCurrentValue when no items are laid
        // out.
        if (float.IsInfinity(val) || float.IsNaN(val))
        {
            return;
        }

        m_value = val;
        // Mirrors the value to the scrollbar; its change callback returns early because the values
        // already match.
        if (m_scrollbarAttach != null)
        {
            m_scrollbarAttach.Value = val;
        }

        if (m_contentManager.Count == 0)
        {
            m_topContentIndex = null;
            m_contentCount = 0;
        }
        else
        {
            // Example: 10 contents at Value 0.25 give index 2.5, so the top index is 2, clamped
            // into 0..Count−1.
            m_topContentIndex = Mathf.FloorToInt(Value * m_contentManager.Count);
            m_topContentIndex = Mathf.Clamp(m_topContentIndex.Value, 0, m_contentManager.Count - 1);

            m_contentCount = m_contentManager.Count - m_topContentIndex.Value;
            // Example: 10 contents, top 7, preferred 6: min(3, 6) lays out 3 items.
            m_contentCount = Mathf.Min(m_contentCount, m_preferredItemCountInView);
        }

        SetIndex(m_topContentIndex, m_contentCount);

        if (m_topContentIndex.HasValue)
        {
            var pos = m_scrollViewContent.localPosition;
            // SetIndex has just reset y to its rest height. This adds the fractional part times
            // the top item's pitch: 0.5 of a 100-high item with spacing 25 shifts the content by
            // 62.5.
            pos.y = pos.y + (Value * m_contentManager.Count - m_topContentIndex.Value) * (m_contentManager[m_topContentIndex.Value].ItemHeight + m_verticalSpacing);
            m_scrollViewContent.localPosition = pos;
        }
    }

    private void SetIndex(int? topIndex, int needItemCount)
    {
        // Inactive lists skip layout entirely; the next SetValue after activation lays them out
        // again.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        var startIndex = topIndex.HasValue ? topIndex.Value : 0;
        var endIndex = startIndex + needItemCount;

        // The first pass finds views already bound to visible contents, so those keep their view
        // and only the rest is taken from the pool.
        m_occupiedItems.Clear();
        m_unassignedContents.Clear();
        for (int i = startIndex; i < endIndex; i++)
        {
            var content = m_contentManager[i];
            if (content.ItemInContent)
            {
                m_occupiedItems.Add(content.ItemInContent);
                if (content.ItemHeight == -1)
                {
                    m_unassignedContents.Add(content);
                }
            }
            else
            {
                m_unassignedContents.Add(content);
            }
        }

        var availableItems = m_itemList.Except(m_occupiedItems).ToList();
        for (int i = startIndex; i < endIndex; i++)
        {
            var content = m_contentManager[i];
            // A content needs work when it has no view or its height is −1, meaning it is new or
            // was refreshed.
            if (!content.ItemInContent || content.ItemHeight == -1)
            {
                var item = content.ItemInContent;
                if (item == null)
                {
                    if (availableItems.Count > 0)
                    {
                        // Idle views are reused from the end of the list; a new one is
                        // instantiated under the content only when none is left.
                        item = availableItems[availableItems.Count - 1];
                        availableItems.RemoveAt(availableItems.Count - 1);
                    }
                    else
                    {
                        item = Instantiate(m_itemPrefab);
                        m_itemList.Add(item);
                        item.transform.SetParent(m_scrollViewContent, false);
                        item.transform.localScale = Vector3.one;
                    }
                }

                if (!item.gameObject.activeSelf)
                {
                    item.gameObject.SetActive(true);
                }
                // Reset unbinds the view's previous content before binding this one, so a reused
                // view never stays linked to two contents.
                item.Reset(content);

                CalculateItemHeight(item.RectTransform, content);
                item.AfterCalculateHeight(content);
            }

            // Items stack downward: the top item sits at 0, and each next one sits below the
            // previous by that item's height plus spacing.
            if (i == startIndex)
            {
                content.ItemInContent.transform.localPosition = Vector2.zero;
            }
            else
            {
                var lastContent = m_contentManager[i - 1];
                var lastContentPos = lastContent.ItemInContent.transform.localPosition;
                lastContentPos.y = lastContentPos.y - (lastContent.ItemHeight + m_verticalSpacing);
                content.ItemInContent.transform.localPosition = lastContentPos;
            }
        }

        // Unused pooled views are parked far above the viewport instead of being deactivated.
        foreach (var item in availableItems)
        {
            item.transform.localPosition = new Vector2(0, 10000);
        }

        SetContentHeight();

        // The content's rest height, which SetValue then offsets and the LateUpdate spring returns
        // to.
        var contentPos = m_scrollViewContent.localPosition;
        contentPos.y = m_halfScrollViewHeight;
        m_scrollViewContent.localPosition = contentPos;
    }

    private void AddAndDontUpdate(ReusableScrollViewItem.Content item)
    {
        m_contentManager.Add(item);
        if (m_contentManager.IsAddFront)
        {
            // In add-front mode the new content takes index 0, pushing everything down by one;
            // this keeps the same item on top. A null top index stays null.
            m_topContentIndex = m_topContentIndex + 1;
        }

        // The viewport's top-left corner, expressed in content space, tells how far the content
        // has scrolled past the top item's start.
        var hitPoint = new Vector2(m_scrollViewViewport.rect.xMin, m_scrollViewViewport.rect.yMax);
        hitPoint = m_scrollViewViewport.TransformPoint(hitPoint);
        hitPoint = m_scrollViewContent.InverseTransformPoint(hitPoint);

        float? value = m_topContentIndex * 1.0f / m_contentManager.Count;
        float len = Mathf.Abs(hitPoint.y) / (m_contentManager[m_topContentIndex ?? 0].ItemHeight + m_verticalSpacing);
        // That distance in units of the top item's pitch becomes the fractional part of the new
        // Value; a null top index yields 0.
        Value = (value + len * 1.0f / m_contentManager.Count) ?? 0; //展现最后一项的情况
    }

    private void AddAndUpdate(ReusableScrollViewItem.Content item)
    {
        m_contentManager.Add(item);
        Value = 0; //归零比较容易
    }

    /// <summary>
    /// Measures only unmeasured contents; the forced rebuild makes the item's layout components
    /// apply the new data before the height is read.
    /// </summary>
    private static void CalculateItemHeight(RectTransform rectTrans, ReusableScrollViewItem.Content content)
    {
        if (content.ItemHeight != -1)
        {
            return;
        }

        LayoutRebuilder.ForceRebuildLayoutImmediate(rectTrans);
        content.ItemHeight = rectTrans.rect.height;
    }

    private float GetCurrentValue(float prevValue, float? inertiaDistance = null)
    {
        // Uses the average pitch of the laid-out items. Example: content 600 high over 6 items is
        // 100 per item, so a 50-unit move in a 20-item list adds 0.5 / 20 = 0.025.
        float unitHeight = m_scrollViewContent.rect.height / m_contentCount;
        float len = !inertiaDistance.HasValue ? m_currTouchPos.y - m_prevTouchPos.y : inertiaDistance.Value; //惯性滚动
        len *= m_scrollSensitivity;
        return prevValue + len / unitHeight * (1.0f / m_contentManager.Count);
    }

    private void SetContentHeight()
    {
        float height = 0;
        if (m_topContentIndex.HasValue)
        {
            var starIndex = m_topContentIndex.Value;
            while (starIndex < (m_topContentIndex + m_contentCount) && starIndex < m_contentManager.Count)
            {
                height += m_contentManager[starIndex].ItemHeight + m_verticalSpacing;
                ++starIndex;
            }
            // Drops the spacing after the last item; an empty list keeps height 0.
            height -= m_verticalSpacing;
        }
        m_scrollViewContent.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);
    }

    private float GetLastItemValue()
    {
        if (!gameObject.activeInHierarchy)
        {
            return 0;
        }

        if (m_contentManager == null)
        {
            return 0;
        }

        // The result is cached by content count alone, so only adding or resetting contents
        // recomputes it.
        if (m_prevDataCount == m_contentManager.Count)
        {
            return m_lastItemStateValue;
        }
        m_prevDataCount = m_contentManager.Count;

        float allHeight = 0;
        var count = m_contentManager.Count - 1;
        // Walks back from the last content and adds up heights until the viewport overflows; count
        // ends at the first item that does not fully fit.
        while (count >= 0)
        {
            var content = m_contentManager[count];
            if (content.ItemHeight == -1)
            {
                // The prefab itself serves as a scratch view to measure unmeasured contents; Clean
                // then unbinds it, and it is hidden afterwards.
                if (!m_itemPrefab.gameObject.activeSelf)
                {
                    m_itemPrefab.gameObject.SetActive(true);
                }
                m_itemPrefab.Reset(content);
                CalculateItemHeight(m_itemPrefab.RectTransform, content);
                m_itemPrefab.Clean();
            }

            allHeight += content.ItemHeight;
            if (allHeight > m_scrollViewViewport.rect.height) //到底
            {
                break;
            }
            else
            {
                allHeight += m_verticalSpacing;
            }
            --count;
        }

        if (m_itemPrefab.gameObject.activeSelf)
        {
            m_itemPrefab.gameObject.SetActive(false);
        }

        // When every content fits, the list cannot scroll and the maximum is 0.
        if (count < 0)
        {
            m_lastItemStateValue = 0;
            return 0;
        }

        // Example: 10 items 100 high, spacing 25, viewport 600: the walk stops at index 4 with
        // 725, giving 0.4 + (125 / 125) / 10 = 0.5. At 0.5, items 5 to 9 fill exactly 600.
        float newvalue = 1.0f / m_contentManager.Count * count; //索引段内的值
        float offset = (allHeight - m_scrollViewViewport.rect.height) / (m_contentManager[count].ItemHeight + m_verticalSpacing); //索引内偏移值
        m_lastItemStateValue = newvalue + offset * 1.0f / m_contentManager.Count;
        if (m_scrollbarAttach != null)
        {
            m_scrollbarAttach.MaxValue = m_lastItemStateValue;
        }
        return m_lastItemStateValue;
    }

    private void WhenScrollbarOnValueChange(float val)
    {
        // Ignores the callback raised by SetValue's own write, so the two never feed each other in
        // a loop.
        if (Mathf.Approximately(m_scrollbarAttach.Value, Value))
        {
            return;
        }
        Value = m_scrollbarAttach.Value;
    }

    /// <summary>
    /// 根据内容高于可视窗口的比例动态调整滑块大小
    /// </summary>
    private void SetScrollbarSize()
    {
        if (m_scrollbarAttach != null)
        {
            // The thumb size is the smaller of the shown share of contents and the
            // viewport-to-content height ratio; an empty list gets a full-size thumb.
            m_scrollbarAttach.Size = (m_contentManager.Count == 0) ? 1 : Mathf.Min(m_contentCount * 1.0f / m_contentManager.Count,
                m_scrollViewViewport.rect.height / m_scrollViewContent.rect.height);
        }
    }

    /// <summary>
    /// True when the content is shorter than the viewport and the thumb is full-size, or, without a
    /// scrollbar, when Value is about 1.
    /// </summary>
    private bool IsLess()
    {
        if (m_scrollbarAttach != null)
        {
            return Mathf.Approximately(m_scrollbarAttach.Size, 1) && (m_scrollViewContent.rect.height < m_scrollViewViewport.rect.height);
        }

        return Mathf.Approximately(Value, 1) && (m_scrollViewContent.rect.height < m_scrollViewViewport.rect.height);
    }

    /// <summary>
    /// Stores contents and maps list indexes onto them, reversed when add-front mode is on.
    /// </summary>
    public class ContentManager
    {
        public bool IsAddFront;
        private IList<ReusableScrollViewItem.Content> Data = new List<ReusableScrollViewItem.Content>();
        
        public ContentManager(bool isAddFront)
        {
            IsAddFront = isAddFront;
        }

        public ReusableScrollViewItem.Content this[int index]
        {
            // In add-front mode index 0 is the last stored element, so appended contents show
            // first.
            get { return IsAddFront ? Data[Data.Count - index - 1] : Data[index]; }
        }

        public int Count
        {
            get { return Data.Count; }
        }

        public void Add(ReusableScrollViewItem.Content content)
        {
            Data.Add(content);
        }

        public void Reset(List<ReusableScrollViewItem.Content> dataList)
        {
            if(null == dataList)
            {
                dataList = new List<ReusableScrollViewItem.Content>();
            }
            // The given list is reversed in place and kept as the backing store, so with the
            // reversing indexer it still reads in the caller's order.
            if (IsAddFront)
            {
                dataList.Reverse();
            }
            Data = dataList;
        }
    }
}
