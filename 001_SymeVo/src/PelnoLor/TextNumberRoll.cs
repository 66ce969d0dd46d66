/*
 * Animates a UI Text from a start number to an end number over a set time, after an optional
 * delay, and can then call a Lua function. The two InitData overloads set up integer display and
 * InitDataWithStr sets up fixed-point display with a suffix; each computes a per-second step.
 * Update adds step times frame time each frame until the time runs out, then writes the exact end
 * value, disables the component and calls the Lua function with its GameObject. The Lua function
 * is handed to LuaRefUpdater on init, and OnDestroy tells LuaRefUpdater the component is gone.
 */
using UnityEngine;
using PelnoLor;

namespace PelnoLor
{
    public class TextNumberRoll : MonoBehaviour
    {
        [HideInInspector]
        public UnityEngine.UI.Text mText;
        [HideInInspector]
        public float mStartValue;
        [HideInInspector]
        public float mEndValue;
        [HideInInspector]
        public float mShowTime;
        [HideInInspector]
        public float m_Delay;
        private float m_LeftTime;
        private float mOnceChange;
        private float mCurValue;
        private LuaInterface.LuaFunction mLuaFunction;
        public bool m_IsFinish = true;
        private string mStrArgs = string.Empty;

        private string m_strEndValue = string.Empty;

        private enum Type
        {
            Int = 1,
            Float = 2,
        }

        private Type type = Type.Int;


        // Use this for initialization
        void Start()
        {

        }

        public void InitData(UnityEngine.UI.Text tmptext, float showTime, float delay, int startValue, int endValue)
        {
            type = Type.Int;
            enabled = true;
            mLuaFunction = null;
            mText = tmptext;
            mStartValue = startValue;
            mEndValue = endValue;
            mShowTime = showTime;
            m_Delay = delay;
            m_strEndValue = endValue.ToString();
            // m_IsFinish starts true, so the first init begins at startValue. An init during a
            // roll keeps the value already shown, so the new roll carries on from there.
            if (m_IsFinish)
            {
                mCurValue = startValue;
            }
            m_LeftTime = showTime;
            m_IsFinish = false;
            // The step is in whole units per second, rounded down, and is taken from mCurValue.
            // For example, 0 to 100 over 2 s gives 50 per second. 0 to 7 over 2 s gives floor(3.5)
            // = 3, so the display climbs to about 6 and then jumps to 7 when the time runs out.
            mOnceChange = Mathf.FloorToInt((endValue - mCurValue) / showTime);
        }

        public void InitData(UnityEngine.UI.Text tmptext, float showTime, float delay, int startValue, int endValue, LuaInterface.LuaFunction luaFunc)
        {
            // The base overload sets mLuaFunction to null. The function passed here is the one
            // kept and handed to LuaRefUpdater.AddToObj.
            InitData(tmptext, showTime, delay, startValue, endValue);
            if (mLuaFunction != null && mLuaFunction != luaFunc)
            {
                LuaRefUpdater.Remove(this, mLuaFunction);
            }
            mLuaFunction = luaFunc;
            LuaRefUpdater.AddToObj(mLuaFunction, this);
        }

        /// <summary>
        /// 浮点数出来
        /// showTime：秒
        /// </summary>
        public void InitDataWithStr(UnityEngine.UI.Text tmptext, float showTime, float delay, float startValue, float endValue, string strArgs)
        {
            type = Type.Float;
            enabled = true;
            mLuaFunction = null;
            mText = tmptext;
            mStartValue = startValue;
            mEndValue = endValue;
            mShowTime = showTime;
            m_Delay = delay;
            m_strEndValue = endValue.ToString();
            if (m_IsFinish)
            {
                mCurValue = startValue;
            }
            m_LeftTime = showTime;
            m_IsFinish = false;
            // Unlike the integer path, this step is not rounded. For example, 1.5 to 3.0 over 3 s
            // gives 0.5 per second.
            mOnceChange = (endValue - mCurValue) / showTime;
            mStrArgs = strArgs;
        }

        // Update is called once per frame
        public void Update()
        {
            if (m_IsFinish)
                return;
            // The delay is used up before m_LeftTime starts to fall, so the whole run lasts the
            // delay plus showTime.
            if (m_Delay > 0)
            {
                m_Delay -= Time.deltaTime;
                return;
            }
            m_LeftTime -= Time.deltaTime;
            if (m_LeftTime <= 0)
            {
                m_IsFinish = true;
                // Writes the stored end value rather than the accumulated one, which drifts with
                // frame time and, in integer mode, with the rounded-down step.
                if (type == Type.Int)
                {
                    mText.text = m_strEndValue;
                }
                else if (type == Type.Float)
                {
                    mText.text = string.Format("{0:f}{1}", mEndValue, mStrArgs);
                }
                // Disabling stops Unity from calling Update. The next init enables the component
                // again.
                enabled = false;
                if (mLuaFunction != null)
                {
                    mLuaFunction.Call(gameObject);
                }
                return;
            }
            mCurValue += mOnceChange * Time.deltaTime;
            if (type == Type.Int)
            {
                mText.text = Mathf.FloorToInt(mCurValue).ToString();
            }
            else if (type == Type.Float)
            {
                // "{0:f}" is fixed-point with the culture's default number of decimals, followed
                // by the suffix passed to InitDataWithStr.
                mText.text = string.Format("{0:f}{1}", mCurValue, mStrArgs);
            }
        }

        void OnDestroy()
        {
            LuaRefUpdater.OnObjDestroy(this);
        }
    }

}
