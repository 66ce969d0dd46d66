/*
 * Drives a reusable tip dialog. A ResetData call clears any previous callback, writes the title,
 * text and button labels, hides every button and then re-enables either the single OK button or
 * the OK/Cancel pair, and activates the dialog. The caller's C# or Lua callback is stored after
 * that reset. A click hides the dialog and reports the choice: YES or NO to the C# delegate, or
 * the clicked button's object with 0 or 1 to the Lua function. Button label references are taken
 * from the buttons' children in Awake, replacing any assigned in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using SymeVo;
using System;
using LuaInterface;

public class DlgTips : MonoBehaviour
{
    /// <summary>
    /// Set by the ResetData overloads. OK reports YES and Cancel reports NO.
    /// </summary>
    Action<DlgTipsCSharp.DlgCallBackType> mCB;
    /// <summary>
    /// Set by ResetDataByLua. It is called with the clicked button's object and 0 for OK or 1 for
    /// Cancel.
    /// </summary>
    LuaFunction mLuaCB;

    public Text mDesc;
    public Text mOK_Text;
    public Text mCancel_Text;
    public Text mOK_Single_Text;

    public Text m_Desc_Content2;
    public Text m_Title;

    public LuaButton mOK;
    public LuaButton mCancel;
    public LuaButton mOK_Single;

    private void Awake()
    {
        if (mOK)
        {
            // The single OK button and the paired OK button share one handler, so both layouts
            // report OK the same way.
            mOK.onClick = OnClickOK;
            // The first Text found under the button becomes its label and overrides any inspector
            // value.
            mOK_Text = mOK.GetComponentInChildren<Text>();
        }

        if (mCancel)
        {
            mCancel.onClick = OnClickCancel;
            mCancel_Text = mCancel.GetComponentInChildren<Text>();
        }

        if (mOK_Single)
        {
            mOK_Single.onClick = OnClickOK;
            mOK_Single_Text = mOK_Single.GetComponentInChildren<Text>();
        }
    }

    public void OnClickOK(GameObject go)
    {
        // The dialog is hidden before callbacks run. A callback that calls ResetData for a
        // follow-up dialog therefore leaves it visible, because the reset activates the object
        // last.
        gameObject.SetActive(false);
        if (mCB != null)
        {
            mCB(DlgTipsCSharp.DlgCallBackType.YES);
        }

        // ResetData and ResetDataByLua each clear both callbacks before setting theirs, so at most
        // one of these two branches runs.
        if (mLuaCB != null)
        {
            mLuaCB.Call(go, 0);
        }
    }

    public void OnClickCancel(GameObject go)
    {
        gameObject.SetActive(false);
        if (mCB != null)
        {
            mCB(DlgTipsCSharp.DlgCallBackType.NO);
        }

        if (mLuaCB != null)
        {
            mLuaCB.Call(go, 1);
        }
    }

    private void ResetBaseData(DlgTipsCSharp.DlgTipsType type, string title, string desc,
                                        string okStr = "ok", string cancelStr = "cancel")
    {
        // Clearing here keeps a handler from an earlier use of this dialog from firing for the new
        // content.
        mLuaCB = null;
        mCB = null;
        // Every button starts hidden. A type other than OK or OK_Cancel leaves none visible.
        if (mOK)
        {
            mOK.gameObject.SetActive(false);
        }
        if (mCancel)
        {
            mCancel.gameObject.SetActive(false);
        }
        if (mOK_Single)
        {
            mOK_Single.gameObject.SetActive(false);
        }

        if (m_Title != null)
        {
            m_Title.text = title;
        }
        if (mDesc != null)
        {
            mDesc.text = desc;
        }
        if (mOK_Text != null)
        {
            mOK_Text.text = okStr;
        }
        if (mCancel_Text != null)
        {
            mCancel_Text.text = cancelStr;
        }
        if (mOK_Single_Text != null)
        {
            // okStr is written to both OK labels because each type shows only one of them.
            mOK_Single_Text.text = okStr;
        }

        if (type == DlgTipsCSharp.DlgTipsType.OK)
        {
            if (mOK_Single)
            {
                mOK_Single.gameObject.SetActive(true);
            }
        }
        else if (type == DlgTipsCSharp.DlgTipsType.OK_Cancel)
        {
            if (mOK)
            {
                mOK.gameObject.SetActive(true);
            }
            if (mCancel)
            {
                mCancel.gameObject.SetActive(true);
            }
        }

        gameObject.SetActive(true);
    }

    private void ResetBaseData(DlgTipsCSharp.DlgTipsType type, string title, string desc, string desc2,
                                        string okStr = "ok", string cancelStr = "cancel")
    {
        ResetBaseData(type, title, desc, okStr, cancelStr);
        // The second description line is shown only when desc2 has text and is hidden otherwise. A
        // reused dialog therefore never keeps the previous call's second line.
        if (m_Desc_Content2 != null)
        {
            if (!string.IsNullOrEmpty(desc2))
            {
                m_Desc_Content2.gameObject.SetActive(true);
                m_Desc_Content2.text = desc2;
            }
            else
            {
                m_Desc_Content2.gameObject.SetActive(false);
            }
        }
    }

    public void ResetData(DlgTipsCSharp.DlgTipsType type, string title, string desc,
                                    string okStr = "ok", string cancelStr = "cancel",
                                System.Action<DlgTipsCSharp.DlgCallBackType> cb = null)
    {
        // The explicit null selects the overload that takes desc2, which hides the second line.
        ResetBaseData(type, title, desc, null, okStr, cancelStr);
        // The callback is stored after the reset because ResetBaseData nulls both callbacks.
        mCB = cb;
    }

    public void ResetData(DlgTipsCSharp.DlgTipsType type, string title, string desc, string desc2,
                                    string okStr = "ok", string cancelStr = "cancel",
                                    System.Action<DlgTipsCSharp.DlgCallBackType> cb = null)
    {
        ResetBaseData(type, title, desc, desc2, okStr, cancelStr);
        mCB = cb;
    }

    public void ResetDataByLua(DlgTipsCSharp.DlgTipsType type, string title, string desc,
                                    string okStr = "ok", string cancelStr = "cancel",
                                    LuaFunction cb = null)
    {
        ResetBaseData(type, title, desc, null, okStr, cancelStr);
        // Same ordering as ResetData: the reset clears mLuaCB first, then the new Lua function is
        // kept.
        mLuaCB = cb;
    }
}
