/*
 * Rolls a UI Text on the same GameObject up from zero to the number it already shows, over
 * ShowTime seconds after an optional delay. InitData parses the current text as the target and
 * resets the text to "0". Update then adds a whole-units-per-second step each frame until the time
 * is spent, writes the target value and disables the component.
 */
using UnityEngine;
using PelnoLor;

namespace PelnoLor
{
    public class TextNumberRollAuto : MonoBehaviour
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
        /// <summary>
        /// The roll length in seconds, copied into m_LeftTime on every InitData call.
        /// </summary>
        public float ShowTime = 0.5f;

        private float m_LeftTime = 0.5f;
        private float mOnceChange;
        private float mCurValue;
        public int start;
        private LuaInterface.LuaFunction mLuaFunction;
        public bool m_IsFinish = true;
        private string mStrArgs = string.Empty;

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

        public void InitData()
        {
            type = Type.Int;
            enabled = true;
            mText = gameObject.GetComponent<UnityEngine.UI.Text>();
            mStartValue = 0;
            mCurValue = 0;
            // Convert.ToSingle throws a FormatException when the text is not a number. InitData
            // must only run while the Text holds one.
            mEndValue = System.Convert.ToSingle(mText.text);
            mText.text = "0";
            m_IsFinish = false;
            m_LeftTime = ShowTime;
            // For example, text "120" with ShowTime 0.5 gives a step of 240 per second. The
            // rounding down only changes the step when the target divided by ShowTime is not a
            // whole number.
            mOnceChange = Mathf.FloorToInt(mEndValue / m_LeftTime);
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
            if (m_LeftTime <= 0)
            {
                m_IsFinish = true;
                // The exact target is written here instead of the accumulated value, so the
                // display ends on the number that was originally shown.
                mText.text = mEndValue.ToString() + mStrArgs;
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
                mText.text = string.Format("{0:f}{1}", mCurValue, mStrArgs);
            }
        }
    }

}
