/*
 * Counts a UI Text down in whole seconds from an integer start, after an optional delay. When it
 * reaches zero it shows "0", disables itself and calls an optional Lua function with its
 * GameObject. That function is handed to LuaRefUpdater, and OnDestroy notifies LuaRefUpdater.
 */
using UnityEngine;
using PelnoLor;

namespace PelnoLor
{
    public class TextTimerTick : MonoBehaviour
    {
        [HideInInspector]
        public UnityEngine.UI.Text mText;
        [HideInInspector]
        public int mShowTime;
        [HideInInspector]
        public float m_Delay;
        private float m_LeftTime;
        private float mCurValue;
        private LuaInterface.LuaFunction mLuaFunction;
        private bool m_IsFinish = true;

        // Use this for initialization
        void Start()
        {

        }

        public void InitData(UnityEngine.UI.Text tmptext, int showTime, float delay)
        {
            enabled = true;
            mLuaFunction = null;
            mText = tmptext;
            // The start value is shown at once and stays on screen through the delay.
            mText.text = showTime.ToString();
            mShowTime = showTime;
            m_Delay = delay;
            mCurValue = 0;
            m_LeftTime = showTime;
            m_IsFinish = false;

        }
        public void InitData(UnityEngine.UI.Text tmptext, int showTime, float delay, LuaInterface.LuaFunction luaFunc)
        {
            InitData(tmptext, showTime, delay);
            mLuaFunction = luaFunc;
            LuaRefUpdater.AddToObj(mLuaFunction, this);
        }
        // Update is called once per frame
        public void Update()
        {
            if (m_IsFinish)
                return;
            if (m_Delay > 0)
            {
                m_Delay -= Time.deltaTime;
                return;
            }
            m_LeftTime -= Time.deltaTime;
            // The text is set to "0" exactly, rather than from the remaining time, which is
            // negative by then.
            if (m_LeftTime <= 0)
            {
                m_IsFinish = true;
                mText.text = "0";
                enabled = false;
                if (mLuaFunction != null)
                {
                    mLuaFunction.Call(gameObject);
                }
                return;
            }
            // Rounding up holds each number for a full second. For example, from 5, after 0.3 s
            // 4.7 remains and "5" is still shown; "4" appears only once 4.0 or less remains.
            mText.text = (Mathf.CeilToInt(m_LeftTime)).ToString();
        }
        void OnDestroy()
        {
            LuaRefUpdater.OnObjDestroy(this);
        }
    }

}
