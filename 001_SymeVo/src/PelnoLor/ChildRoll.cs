/*
 * Animates one digit of a rolling number counter. Several ChildRoll objects sit under one parent,
 * one per decimal digit. SetNumChildRoll splits the numbers into digits, reuses or clones a
 * sibling for each digit, and staggers their start times. It attaches the optional Lua callback to
 * the highest digit that rolls. Each digit scrolls its column of Text children up by nine text
 * heights over showTime. It then snaps back and shows the end digit or nothing. Init leaves the
 * component disabled, so nothing moves until SetStartRoll(true) enables every ChildRoll under the
 * parent.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using System.Collections.Generic;

namespace PelnoLor
{
    public class ChildRoll : MonoBehaviour
    {
        Text[] textList;
        public float mShowTime;
        public int mEndNum;

        float m_LeftTime;
        bool m_NeedRoll;
        public float m_Delay = 0.01f;
        bool m_IsFinish = true;

        float m_OneHeight;
        float m_Speed;
        RectTransform m_RectTransform;

        Vector2 mInitPos;

        float rollY;

        bool mAutoHide = false;

        /// <summary>
        /// Static, so the first initialised digit's text height is reused by every ChildRoll.
        /// </summary>
        static float OneHeight = 0f;

        LuaFunction func;
        void Start()
        {
        }

        public void Update()
        {
            if (!m_NeedRoll)
            {
                return;
            }

            // A digit created with needRoll false never reaches this check's finish path and keeps
            // showing its starting digit.
            if (m_IsFinish)
            {
                return;
            }

            // The stagger delay is spent before the countdown of m_LeftTime begins.
            if (m_Delay > 0f)
            {
                m_Delay -= Time.deltaTime;
                return;
            }

            m_LeftTime -= Time.deltaTime;
            if (m_LeftTime <= 0)
            {
                // On finish the column snaps back to y 0, where the first Text is visible. That
                // Text is then set to the end digit, or cleared when autoHide is set.
                m_RectTransform.anchoredPosition = new Vector2(
                    m_RectTransform.anchoredPosition.x, 0);
                m_IsFinish = true;

                if (mAutoHide)
                {
                    textList[0].text = string.Empty;
                }
                else
                {
                    textList[0].text = mEndNum.ToString();
                }

                if (func != null)
                {
                    func.Call(gameObject);
                    // The Lua function is disposed and dropped after one call, so it fires once
                    // per SetNumChildRoll.
                    func.Dispose();
                    func = null;
                }
            }
            else
            {
                Vector3 moveStep = new Vector3(0, m_Speed * Time.deltaTime, 0);
                rollY += m_Speed * Time.deltaTime;

                m_RectTransform.anchoredPosition = new Vector2(m_RectTransform.anchoredPosition.x,
                    m_RectTransform.anchoredPosition.y + m_Speed * Time.deltaTime);
            }
        }

        public void Init(int curNum, int endNum,
                          bool needRoll, bool autoHide,
            float showTime, float delay)
        {
            // The texts are assumed to be stacked in one column. The first one is the visible cell
            // at y 0.
            textList = gameObject.GetComponentsInChildren<Text>();

            if (textList.Length == 0)
            {
                return;
            }
            m_RectTransform = transform.GetComponent<RectTransform>();
            if (OneHeight == 0f)
            {
                Vector2 oneSize = textList[0].GetComponent<RectTransform>().sizeDelta;
                OneHeight = oneSize.y;
            }

            // Fills the column with successive digits from curNum, wrapping 9 to 0. Example:
            // curNum 7 with four texts gives 7, 8, 9, 0.
            for (int i = 0; i < textList.Length; ++i)
            {
                textList[i].text = curNum.ToString();
                curNum ++;
                if (curNum == 10)
                {
                    curNum = 0;
                }
            }

            // Disabled so Update does not run until SetStartRoll enables it.
            enabled = false;
            mShowTime = showTime;
            m_LeftTime = showTime;
            m_NeedRoll = needRoll;
            m_IsFinish = false;
            func = null;
            // Covers nine cell heights in showTime. Example: height 40 and showTime 0.5 give 720
            // units per second.
            m_Speed = OneHeight * 9 / mShowTime;
            mInitPos = new Vector2(m_RectTransform.anchoredPosition.x, 0);
            m_RectTransform.anchoredPosition = mInitPos;
            mEndNum = endNum;
            mAutoHide = autoHide;

            // The delay is at least 0.01, so a zero delay still passes through the delay branch
            // for one frame.
            m_Delay = Mathf.Max(0.01f, delay);
        }

        public void SetStartRoll(bool roll)
        {
            ChildRoll[] childRollList = transform.parent.GetComponentsInChildren<ChildRoll>();
            int length = childRollList.Length;

            for (int i = 0; i < length; ++i)
            {
                ChildRoll item = childRollList[i];
                item.enabled = roll;
            }
        }

        public ChildRoll CreateOneNum(int curNum, int endNum,
            int count, bool autoHide, bool needRoll,
            float showTime)
        {
            if (count <= 0)
            {
                return null;
            }
            GameObject ro;
            if (count < transform.parent.childCount)
            {
                // count is the digit position, 1 for units. An existing sibling is reused when the
                // parent has more children than count, otherwise this object is cloned.
                ro = transform.parent.GetChild(count - 1).gameObject;
            }
            else
            {
                ro = GameObject.Instantiate(gameObject);
            }

            ro.SetActive(true);
            ro.transform.SetParent(transform.parent);
            // Each new digit is moved to the front, so higher digits end up ahead of lower ones in
            // sibling order.
            ro.transform.SetAsFirstSibling();
            ro.transform.localScale = Vector3.one;

            ChildRoll child = ro.GetComponent<ChildRoll>();
            if (child == null)
            {
                return null;
            }

            // Staggers start by position. Example: the hundreds digit (count 3) with showTime 0.5
            // starts after 1.0 seconds, and the units digit starts at once.
            float delay = (count - 1) * showTime;
            child.Init(curNum, endNum, needRoll, autoHide, showTime, delay);

            return child;
        }

        List<ChildRoll> mChildRollList = new List<ChildRoll>();
        public void SetNumChildRoll(int curNum, int endNum,
             float showTime, bool autoHide, LuaFunction lunFunction)
        {
            // 释放已经存在的.
            int count = transform.parent.childCount;
            for (int i = 0; i < count; ++i)
            {
                transform.parent.GetChild(i).gameObject.SetActive(false);
            }

            // The remaining difference is divided by 10 along with the numbers. A digit still
            // rolls when a higher-order difference remains, even if its own start and end digits
            // match.
            int truncationDigits = endNum - curNum;
            int realCount = 0;
            int needShowNumCount = 0;
            mChildRollList.Clear();
            // The loop runs once per digit of endNum. An endNum of 0 creates no digits and never
            // attaches the callback.
            while (endNum != 0)
            {
                realCount++;
                int subDigitCur = curNum % 10;
                int subDigit = endNum % 10;

                bool autoRoll = false;
                // Example: 123 to 128. Units 3 vs 8 rolls and the difference 5 becomes 0. Tens and
                // hundreds match, so needShowNumCount stays 1.
                if (autoHide || truncationDigits != 0 || subDigitCur != subDigit)
                {
                    autoRoll = true;
                    needShowNumCount = realCount;
                }

                ChildRoll child = CreateOneNum(subDigitCur, subDigit,
                    realCount, autoHide, autoRoll, showTime);

                mChildRollList.Add(child);

                curNum = curNum / 10;
                endNum = endNum / 10;

                truncationDigits = truncationDigits / 10;
            }

            // The callback goes on the highest rolling digit, which has the longest delay and so
            // finishes last.
            if (needShowNumCount <= mChildRollList.Count && needShowNumCount > 0)
            {
                mChildRollList[needShowNumCount - 1].func = lunFunction;
            }
        }
    }
}
