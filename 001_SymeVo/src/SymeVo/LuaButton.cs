/*
 * Extends the UGUI button so clicks reach Lua functions and C# delegates. Flags choose the mode: a
 * plain click with optional cooldown, a double-click mode that takes precedence, or a long-press
 * mode that repeats the click callbacks while the button is held. In double-click mode a lone
 * click only arms m_bConsiderDouble, and Update fires the single-click callbacks once the window
 * passes without a second click. In long-press mode Update repeats callbacks while m_isPointerDown
 * is set by the pointer-down handler. Lua references given to the property setters are registered
 * with LuaRefUpdater against this button and released in OnDestroy.
 */
using System;
using UnityEngine;
using LuaInterface;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace SymeVo
{
    public class LuaButton : Button, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
    {
        /// <summary>
        /// The table is passed as the second argument to every Lua callback this button makes.
        /// </summary>
        LuaTable _luaTable;
        LuaFunction _onClickFunc;
        LuaFunction _offClickFunc;

        public bool scaleflag = false;
        public Image normal_image;
        public Image press_image;
        private Vector2 normal_size;
        /// <summary>
        /// Saved on pointer down so that pointer up or exit can restore the sprite that was shown
        /// before the press.
        /// </summary>
        Sprite normal_sprite;

        public VoidDelegate AudioDelegate;
        public delegate void VoidDelegate();

        public EventTriggerListener.VoidDelegate onClick = null;
        //存储当前 EventData
        public PointerEventData myEventData;

        //button CD：
        public float m_CD = 0.5f;
        /// <summary>
        /// A value of 0 means never clicked, which lets the first click through the cooldown check.
        /// </summary>
        public float m_timeLastClicked = 0;
        
        //button 在一个列表中
        public bool isGroup = false;
        public UIList parentList;

        ///button 点击弹性
        public Vector3 m_tweenScale = new Vector3(0.9f, 0.9f, 1);
        public float m_tweenTime = 0.2f;
        /// <summary>
        /// Captured in Start so that the release tween returns to the scale the button began with.
        /// </summary>
        Vector3 m_oriScale = Vector3.zero;

        //============================================================
        public float m_doubleTime = 0.2f;
        private LuaFunction _onDoubleClickFunc = null;
        //响应双击标识
        public bool m_openDoubleClick = false;
        //是否按下
        private bool m_bConsiderDouble = false;

        public bool m_openLongClick = false;
        public bool m_isPointerDown = false;
        private bool m_bConstantSpeed = false;  //是否是匀速
        private float m_timePressStarted = 0; //按下开始时间
        private const int m_LONGPRESS_TIME = 10; //长按的时间间隔
        /// <summary>
        /// Seconds between long-press repeats in Update; changed through SetLongPressMethod.
        /// </summary>
        private float m_fLongPressTimeDelta = 0.1f ;    //按下判定时间间隔
        /// <summary>
        /// Kept as a float so it can grow in halves; each repeat interval fires
        /// floor(longPressCount) callbacks.
        /// </summary>
        public float longPressCount = 0;               //长按点击次数计数器
        //============================================================



        protected override void Start()
        {
            m_timeLastClicked = 0.0f;
            m_oriScale = transform.localScale;

            //按下状态贴图
            if (press_image != null)
            {
                // The press image stays hidden, because only its sprite is borrowed on pointer
                // down.
                press_image.gameObject.SetActive(false);
            }

            scaleflag = false;
        }

        public void SetCD(float cd){
            m_CD = cd;
        }

        protected override void OnDestroy()
        {
            LuaRefUpdater.OnObjDestroy(this);
            base.OnDestroy();
        }

        /// <summary>
        /// Disposes the Lua table and functions and clears every delegate. After this, no click,
        /// double-click or audio callbacks fire until new ones are assigned.
        /// </summary>
        public void ClearClick()
        {
            if (_luaTable != null)
            {
                _luaTable.Dispose();
                _luaTable = null;
            }

            if (_onClickFunc != null)
            {
                _onClickFunc.Dispose();
                _onClickFunc = null;
            }

            if (_offClickFunc != null)
            {
                _offClickFunc.Dispose();
                _offClickFunc = null;
            }

            if (null != _onDoubleClickFunc)
            {
                _onDoubleClickFunc.Dispose();
                _onDoubleClickFunc = null;
            }

            _offClickFunc = null;
            AudioDelegate = null;
            onClick = null;
            _onDoubleClickFunc = null;
        }

        /// <summary>
        /// With isConstantSpeed true, each interval fires exactly one callback; otherwise the
        /// callback count ramps up the longer the button is held.
        /// </summary>
        public void SetLongPressMethod( float pressTimeDelta, bool isConstantSpeed )
        {
            m_fLongPressTimeDelta = pressTimeDelta;
            m_bConstantSpeed = isConstantSpeed;
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);

            m_isPointerDown = true;
            if (press_image != null && normal_image != null)
            {
                // The current sprite is stored before it is replaced, so up and exit can put it
                // back.
                normal_sprite = normal_image.overrideSprite;
                normal_image.overrideSprite = press_image.overrideSprite;
            }

            if (scaleflag == true)
            {
                // A DOTween scale tween toward m_tweenScale over m_tweenTime gives the press
                // feedback.
                ShortcutExtensions.DOScale(transform, m_tweenScale, m_tweenTime);
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);

            m_isPointerDown = false;
            if (press_image != null && normal_image != null)
            {
                normal_image.overrideSprite = normal_sprite;
            }

            if (scaleflag == true)
            {
                ShortcutExtensions.DOScale(transform, m_oriScale, m_tweenTime);
            }
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            base.OnPointerExit(eventData);

            m_isPointerDown = false;
            // Leaving the button also resets the long-press ramp, so dragging off and back on
            // starts counting again from zero.
            longPressCount = 0;
            if (press_image != null && normal_image != null)
            {
                normal_image.overrideSprite = normal_sprite;
            }

            if (scaleflag == true)
            {
                ShortcutExtensions.DOScale(transform, m_oriScale, m_tweenTime);
            }
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            if (!m_openDoubleClick && !m_openLongClick)
            {
                if(OpenClickCD){
                    // Worked example: with m_CD 0.5, a last click at 10.0 and now 10.3, count =
                    // 0.2 > 0, so the click is dropped.
                    float count = m_CD - (Time.realtimeSinceStartup - m_timeLastClicked);
                    if (m_timeLastClicked > 0.0f && count > 0.0f)
                    {
                        Debugger.Log("Lua Button being in CD, Please wait... " + count);
                        return;
                    }
                }

                // Only accepted clicks move the timestamp, so the cooldown runs from the last
                // click that got through.
                m_timeLastClicked = Time.realtimeSinceStartup;
                myEventData = eventData;
                if(isGroup && parentList!=null){
                    // The list updates the other buttons' states before this button's callbacks
                    // run.
                    parentList.SetAllChildStatus(this);
                }
                base.OnPointerClick(eventData);
            
                // The callbacks are skipped when the button is not interactable, but the audio
                // delegate below still plays.
                if (_onClickFunc != null && interactable)
                {
                    _onClickFunc.Call(gameObject, _luaTable);
                }

                if (onClick != null && interactable)
                {
                    onClick(gameObject);
                }

                //按钮音效控制
                if (AudioDelegate != null)
                {
                    AudioDelegate();
                }       
            }
            else if (m_openDoubleClick)
            {
                float fCurrentTime = Time.realtimeSinceStartup;
                // A gap longer than the window counts as a first click and arms the delayed single
                // click. A shorter gap is a double click. Example: window 0.2, clicks at 5.00 and
                // 5.15 give a gap of 0.15, so the double-click function runs and the single-click
                // callbacks never do.
                if (fCurrentTime - m_timeLastClicked > m_doubleTime)
                {
                    m_timeLastClicked = Time.realtimeSinceStartup;
                    base.OnPointerClick(eventData);
                    if (AudioDelegate != null)
                    {
                        AudioDelegate();
                    }
                    m_bConsiderDouble = true;
                }
                else
                {
                    m_timeLastClicked = Time.realtimeSinceStartup;
                    base.OnPointerClick(eventData);
                    if (AudioDelegate != null)
                    {
                        AudioDelegate();
                    }
                    m_bConsiderDouble = false;

                    if(null != _onDoubleClickFunc)
                    {
                        _onDoubleClickFunc.Call(gameObject, _luaTable);
                    }
                }
            }
            else if (m_openLongClick)
            {
                // In long-press mode a completed click fires the callbacks once and resets the
                // repeat ramp.
                m_timeLastClicked = Time.realtimeSinceStartup;
                base.OnPointerClick(eventData);

                if (_onClickFunc != null && interactable)
                {
                    _onClickFunc.Call(gameObject, _luaTable);
                }

                if (onClick != null && interactable)
                {
                    onClick(gameObject);
                }

                longPressCount = 0;
            }
        }
         
        // ---------------------------- raycast
        public bool OpenClickCD = false;
        UnityEngine.UI.GraphicRaycaster m_raycaster = null;
        protected override void OnTransformParentChanged()
        {
            base.OnTransformParentChanged();
            // The raycaster is looked up again after reparenting, because the cached one may
            // belong to the old hierarchy.
            m_raycaster = GetComponentInParent<UnityEngine.UI.GraphicRaycaster>();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if( null == m_raycaster)
                m_raycaster = GetComponentInParent<UnityEngine.UI.GraphicRaycaster>();
        }

        private void Update()
        {
            // Update does nothing without an enabled GraphicRaycaster above the button. Disabling
            // the raycaster pauses both delayed single clicks and long-press repeats.
            if (null == m_raycaster || !m_raycaster.enabled)
            {
                return;
            }
            if (m_openDoubleClick && m_bConsiderDouble && !m_openLongClick)
            {
                float fCurrentTime = Time.realtimeSinceStartup;
                // Example: a lone click at 5.00 with a 0.2 window fires the single-click callbacks
                // on the first frame after 5.20.
                if (fCurrentTime - m_timeLastClicked > m_doubleTime)
                {
                    m_bConsiderDouble = false;
                    if (isGroup && parentList != null)
                    {
                        parentList.SetAllChildStatus(this);
                    }
                    if (_onClickFunc != null && interactable)
                    {
                        _onClickFunc.Call(gameObject, _luaTable);
                    }

                    if (onClick != null && interactable)
                    {
                        onClick(gameObject);
                    }
                }
            }
            else if (m_isPointerDown && m_openLongClick && !m_openDoubleClick)
            {
                float fCurrentTime = Time.realtimeSinceStartup;
                // Trace with a non-constant ramp: the counts per interval go 0, 0, 1, 1, 2, 2, and
                // so on, because longPressCount grows 0, 0.5, 1, 1.5, 2. Audio plays every
                // interval, even when no callback fires.
                if (fCurrentTime - m_timeLastClicked > m_fLongPressTimeDelta)
                {
                    m_timeLastClicked = fCurrentTime;
                    for (int i = 0; i < Math.Floor(longPressCount); i++)
                    {
                        if (_onClickFunc != null && interactable)
                        {
                            _onClickFunc.Call(gameObject, _luaTable);
                        }

                        if (onClick != null && interactable)
                        {
                            onClick(gameObject);
                        }
                    }

                    if (AudioDelegate != null)
                    {
                        AudioDelegate();
                    }

                    if (m_bConstantSpeed)
                    {
                        longPressCount = 1;
                    }
                    else
                    {
                        longPressCount += 0.5f;
                    }
                }
            }
        }

        public LuaTable m_LuaTable
        {
            get
            {
                return _luaTable;
            }
            set
            {
                // The previous table is unregistered only when a different one replaces it; the
                // new value is always registered.
                if (_luaTable != null && _luaTable != value)
                {
                    LuaRefUpdater.Remove(this, _luaTable);
                }

                _luaTable = value;
                LuaRefUpdater.AddToObj(_luaTable, this);
            }
        }

        public LuaFunction m_OnClickFunc
        {
            get
            {
                return _onClickFunc;
            }
            set
            {
                // The old function is not unregistered while IsExing() returns true; otherwise it
                // is released once replaced.
                if (_onClickFunc != null && _onClickFunc != value && !_onClickFunc.IsExing())
                {
                    LuaRefUpdater.Remove(this, _onClickFunc);
                }

                _onClickFunc = value;
                LuaRefUpdater.AddToObj(_onClickFunc, this);
            }
        }

        public LuaFunction m_OffClickFunc
        {
            get
            {
                return _offClickFunc;
            }
            set
            {
                if (_offClickFunc != null && _offClickFunc != value && !_offClickFunc.IsExing())
                {
                    LuaRefUpdater.Remove(this, _offClickFunc);
                }

                _offClickFunc = value;
                LuaRefUpdater.AddToObj(_offClickFunc, this);
            }
        }

        public LuaFunction m_OnDoubleClickFunc
        {
            get
            {
                return _onDoubleClickFunc;
            }
            set
            {
                if (_onDoubleClickFunc != null && _onDoubleClickFunc != value && !_onDoubleClickFunc.IsExing())
                {
                    LuaRefUpdater.Remove(this, _onDoubleClickFunc);
                }

                _onDoubleClickFunc = value;
                LuaRefUpdater.AddToObj(_onDoubleClickFunc, this);
            }
        }

        /// <summary>
        /// Selects the button from code: the group is updated and the click function runs, with no
        /// cooldown check and no audio.
        /// </summary>
        public void SetSelected()
        {
            if(isGroup && parentList != null)
            {
                parentList.SetAllChildStatus(this);
            }
            if (_onClickFunc != null && interactable)
            {
                _onClickFunc.Call(gameObject, _luaTable);
            }
        }
        public void SetUnSelected()
        {
            // Hides the target graphic's GameObject entirely, rather than changing its colour.
            targetGraphic.gameObject.SetActive(false);
        }
        //设置为子节点，即在父节点下，看到控件的Tittle
        public void SetSelectedGraphic()
        {
            // Updates only the group state; no callbacks run.
            if (isGroup && parentList != null)
            {
                parentList.SetAllChildStatus(this);
            }
        }
        public void SetTweenScaleEnable(bool state)
        {
            // Does nothing if the object has no TweenScale component.
            if (gameObject.GetComponent<TweenScale>() != null)
            {
                gameObject.GetComponent<TweenScale>().enabled = state;
            }
        }
    }
}
