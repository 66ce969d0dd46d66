/*
 * Extends Unity's ScrollRect so that pulling the content past either end by more than DragDistance
 * shows a marker object for that end and, on release, runs a Lua handler. OnDrag tests the
 * overscroll on every drag event through GetCurrentDragResult and toggles the markers with
 * ShowMenu. When bOnDragEx is set, OnEndDrag hands a qualifying release to OnEndDragEx, which
 * calls the Lua function for that end and starts EndDragEvent. That coroutine holds the content
 * ReboundSpace beyond the edge, waits for CallBackComplete or WaitTime, then eases it back inside
 * the scroll bounds. Update does the actual movement toward targetPos.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using LuaInterface;
using UnityEngine.UI;

[RequireComponent(typeof(Mask))]
public class ScrollView : ScrollRect
{
    /// <summary>
    /// Shown while the content is pulled past the start (this one) or the end (objBottomRight);
    /// both are hidden in Start.
    /// </summary>
    [HideInInspector]
    public GameObject objTopLeft;
    [HideInInspector]
    public GameObject objBottomRight;
    /// <summary>
    /// Must be true for the markers to appear during a drag, for OnEndDragEx to run on release and
    /// for Update to move the content.
    /// </summary>
    [HideInInspector]
    public bool bOnDragEx = false;

    private LuaTable luaSelf;
    private LuaFunction luaDragTopLeft;
    private LuaFunction luaDragBottomRight;
    private LuaFunction luaDragTimeOut;

    /// <summary>
    /// Each Lua-reference property here removes the previous reference from LuaRefUpdater when a
    /// different one replaces it, then registers the new value against this object; OnDestroy
    /// releases them all through LuaRefUpdater.OnObjDestroy.
    /// </summary>
    public LuaTable m_LuaSelf
    {
        get { return luaSelf; }
        set
        {
            if (luaSelf != null && luaSelf != value)
            {
                LuaRefUpdater.Remove(this, luaSelf);
            }
            luaSelf = value;
            LuaRefUpdater.AddToObj(luaSelf, this);

        }
    }

    public LuaFunction m_LuaDragBottomRight
    {
        get { return luaDragBottomRight; }
        set
        {
            if (luaDragBottomRight != null && luaDragBottomRight != value)
            {
                LuaRefUpdater.Remove(this, luaDragBottomRight);
            }
            luaDragBottomRight = value;
            LuaRefUpdater.AddToObj(luaDragBottomRight, this);
        }
    }

    public LuaFunction m_LuaDragTopLeft
    {
        get { return luaDragTopLeft; }
        set
        {
            if (luaDragTopLeft != null && luaDragTopLeft != value)
            {
                LuaRefUpdater.Remove(this, luaDragTopLeft);
            }
            luaDragTopLeft = value;
            LuaRefUpdater.AddToObj(luaDragTopLeft, this);
        }
    }

    public LuaFunction m_LuaDragTimeOut
    {
        get { return luaDragTimeOut; }
        set
        {
            if (luaDragTimeOut != null && luaDragTimeOut != value)
            {
                LuaRefUpdater.Remove(this, luaDragTimeOut);
            }
            luaDragTimeOut = value;
            LuaRefUpdater.AddToObj(luaDragTimeOut, this);
        }
    }

    /// <summary>
    /// DragDistance is the overscroll, in anchored-position units, that counts as a pull; WaitTime
    /// is the most seconds EndDragEvent waits for CallBackComplete; ReboundSpace is how far beyond
    /// the edge the content is held during that wait.
    /// </summary>
    [HideInInspector]
    public int DragDistance = 100;
    [HideInInspector]
    public float WaitTime = 10.0f;
    [HideInInspector]
    public int ReboundSpace = 100;

    private RectTransform m_SelfTrans = null;

    private bool m_bTopLeft = false;
    private bool m_bBottomRight = false;
    /// <summary>
    /// Cleared when a qualifying release starts EndDragEvent and set by CallBackComplete; the
    /// coroutine keeps waiting while it is false.
    /// </summary>
    private bool m_bCallBack = true;

    /// <summary>
    /// Written by EndDragEvent and read by Update: targetPos is where the content should stop, and
    /// addTargetPos is the full offset that remained when the target was set.
    /// </summary>
    private bool m_bAutoMove = false;
    private Vector2 targetPos = new Vector2();
    private Vector2 addTargetPos = new Vector2();

    // Use this for initialization
    void Start ()
    {
	    if(objTopLeft != null)
        {
            objTopLeft.SetActive(false);
        }
        if (objBottomRight != null)
        {
            objBottomRight.SetActive(false);
        }
        m_SelfTrans = GetComponent<RectTransform>();
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if(m_bAutoMove && bOnDragEx)
        {
            // Each frame moves by addTargetPos * deltaTime / elasticity, so the whole offset takes
            // about elasticity seconds; e.g. offset -50, elasticity 0.1 and deltaTime 0.02 give
            // -10 per frame, reaching the target in five frames.
            SetContentAnchoredPosition(
                new Vector2(
                    content.anchoredPosition.x + (addTargetPos.x * Time.deltaTime / elasticity),
                    content.anchoredPosition.y + (addTargetPos.y * Time.deltaTime / elasticity)
                    ));
            // Only one axis is checked, horizontal first; once the content reaches or passes the
            // target in its direction of travel it is snapped exactly onto targetPos and movement
            // stops.
            if (horizontal)
            {
                if ((addTargetPos.x > 0f && content.anchoredPosition.x >= targetPos.x) ||
                    (addTargetPos.x < 0f && content.anchoredPosition.x <= targetPos.x))
                {
                    SetContentAnchoredPosition(targetPos);
                    m_bAutoMove = false;
                }
            }
            else if (vertical)
            {
                if ((addTargetPos.y > 0f && content.anchoredPosition.y >= targetPos.y) ||
                    (addTargetPos.y < 0f && content.anchoredPosition.y <= targetPos.y))
                {
                    SetContentAnchoredPosition(targetPos);
                    m_bAutoMove = false;
                }
            }
        }
	}

    /// <summary>
    /// Returns true when the content is pulled beyond DragDistance past either end, with bTopLeft
    /// true for the start side. Example, horizontal: content width 800, viewport 500 and
    /// DragDistance 100 give thresholds -100 and 400; x = -150 is a top-left pull, x = 450 a
    /// bottom-right pull, and anything in between returns false.
    /// </summary>
    bool GetCurrentDragResult(out bool bTopLeft)
    {
        if(horizontal)
        {
            float value = content.anchoredPosition.x;
            if (value < -DragDistance)
            {
                bTopLeft = true;
                return true;
            }
            else if(value > content.rect.width - m_SelfTrans.rect.width + DragDistance)
            {
                bTopLeft = false;
                return true;
            }
        }
        else if(vertical)
        {
            float value = content.anchoredPosition.y;
            if ( value < -DragDistance)
            {
                bTopLeft = true;
                return true;
            }
            else if (value > content.rect.height - m_SelfTrans.rect.height + DragDistance
                && content.rect.height - m_SelfTrans.rect.height > 0)
            {
                bTopLeft = false;
                return true;
            }
        }
        bTopLeft = false;
        return false;
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        base.OnBeginDrag(eventData);
    }

    public override void OnDrag(PointerEventData eventData)
    {
        base.OnDrag(eventData);

        bool bLeft = false;
        // When the overscroll test or bOnDragEx fails, both markers are hidden.
        if(GetCurrentDragResult( out bLeft ) && bOnDragEx)
        {
            if (bLeft)
            {
                ShowMenu(true, true);
            }
            else
            {
                ShowMenu(false, true);
            }
        }
        else
        {
            ShowMenu(true, false);
            ShowMenu(false, false);
        }
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        // bOnDragEx is evaluated first, so OnEndDragEx and its coroutine and Lua calls run only
        // when it is true.
        if(!bOnDragEx || !OnEndDragEx(eventData))
        {
            base.OnEndDrag(eventData);
            ShowMenu(true, false);
            ShowMenu(false, false);
        }
    }

    /// <summary>
    /// Records which end the release happened at. Returns false when the content is within
    /// DragDistance of both ends, so OnEndDrag falls back to the base handling; otherwise returns
    /// true, and the base OnEndDrag and the marker hiding are skipped.
    /// </summary>
    bool OnEndDragEx(PointerEventData eventData)
    {
        m_bTopLeft = false;
        m_bBottomRight = false;
        bool bLeft = false;
        if(GetCurrentDragResult(out bLeft))
        {
            m_bTopLeft = bLeft;
            m_bBottomRight = !bLeft;
        }
        if(!m_bTopLeft && !m_bBottomRight)
        {
            return false;
        }
        else
        {
            // The flag is cleared and any running EndDragEvent is stopped before the new one
            // starts, so only one wait is active and it begins from a cleared flag.
            m_bCallBack = false;
            StopAllCoroutines();
            StartCoroutine(EndDragEvent(eventData));
            if (m_bTopLeft)
            {
                ShowMenu(true, true);

                if (luaDragTopLeft != null)
                {
                    luaDragTopLeft.Call(luaSelf);
                }
            }
            if (m_bBottomRight)
            {
                ShowMenu(false, true);

                if (luaDragBottomRight != null)
                {
                    luaDragBottomRight.Call(luaSelf);
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Changes only the object for the given side, and only when its active state differs from
    /// bShow.
    /// </summary>
    void ShowMenu(bool bTopLeft, bool bShow)
    {
        if(bTopLeft && objTopLeft != null && objTopLeft.activeSelf != bShow)
        {
            objTopLeft.SetActive(bShow);
        }
        else if(!bTopLeft && objBottomRight != null && objBottomRight.activeSelf != bShow)
        {
            objBottomRight.SetActive(bShow);
        }
    }

    /// <summary>
    /// Lets the wait in EndDragEvent end on its next frame, before WaitTime, without the timeout
    /// function being called.
    /// </summary>
    public void CallBackComplete()
    {
        m_bCallBack = true;
    }

    IEnumerator EndDragEvent(PointerEventData eventData)
    {
        // First phase: target the rebound position and let Update move toward it. Example,
        // horizontal: content width 800, viewport 500 and ReboundSpace 100; a release at x = 450
        // targets 400, and one at x = -150 targets -100.
        float allTime = 0.0f;
        if (horizontal)
        {
            targetPos = new Vector2((content.anchoredPosition.x <= -DragDistance) ? -ReboundSpace : (content.rect.width - m_SelfTrans.rect.width) + ReboundSpace, content.anchoredPosition.y);
            addTargetPos = targetPos - content.anchoredPosition;
        }
        else if ( vertical)
        {
            targetPos = new Vector2(content.anchoredPosition.x, (content.anchoredPosition.y <= -DragDistance) ? -ReboundSpace : (content.rect.height - m_SelfTrans.rect.height) + ReboundSpace);
            addTargetPos = targetPos - content.anchoredPosition;
        }
        m_bAutoMove = true;
        // Adds up frame time until WaitTime elapses or CallBackComplete sets m_bCallBack.
        while (allTime < WaitTime && !m_bCallBack)
        {
            allTime += Time.deltaTime;
            yield return null;
        }

        // The timeout function is called only when the wait ran out with the flag still false.
        if (!m_bCallBack && luaDragTimeOut != null)
        {
            luaDragTimeOut.Call(luaSelf);
        }
        m_bCallBack = false;

        // Second phase: if the content lies at or beyond either scroll bound, target that bound.
        // With width 800 and viewport 500, content at 400 targets 300, and content at -100 targets
        // 0.
        if (horizontal && (content.anchoredPosition.x <= 0 || content.anchoredPosition.x >= (content.rect.width - m_SelfTrans.rect.width)))
        {
            targetPos = new Vector2((content.anchoredPosition.x <= 0) ? 0 : (content.rect.width - m_SelfTrans.rect.width), content.anchoredPosition.y);
            addTargetPos = targetPos - content.anchoredPosition;
            m_bAutoMove = true;
        }
        else if (vertical)
        {
            if (content.anchoredPosition.y <= 0 || content.anchoredPosition.y >= (content.rect.height - m_SelfTrans.rect.height))
            {
                targetPos = new Vector2(content.anchoredPosition.x, (content.anchoredPosition.y <= 0) ? 0 : (content.rect.height - m_SelfTrans.rect.height));
                addTargetPos = targetPos - content.anchoredPosition;
                m_bAutoMove = true;
            }
        }

        // Both markers are hidden as soon as the return movement is set up, not when it finishes.
        ShowMenu(true, false);
        ShowMenu(false, false);
    }

    /// <summary>
    /// Releases every Lua reference registered against this object before the base ScrollRect
    /// teardown.
    /// </summary>
    protected override void OnDestroy()
    {
        LuaRefUpdater.OnObjDestroy(this);
        base.OnDestroy();
    }
}
