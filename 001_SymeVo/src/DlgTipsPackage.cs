/*
 * Runs the package variant of the tip dialog, with the same flow keyed on the DlgTipsCSharpPackage
 * enums. Each ResetData or ResetDataByLua call wipes both callbacks, sets the title, descriptions
 * and button captions, and shows the single OK button for OK or the OK and Cancel buttons for
 * OK_Cancel. It then activates the dialog and keeps the one callback passed in. Clicking OK or
 * Cancel deactivates the dialog, then sends YES or NO to the C# delegate, or the button object
 * with 0 or 1 to the Lua function. The caption Text fields are looked up under each button in
 * Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using SymeVo;
using System;
using LuaInterface;

public class DlgTipsPackage : MonoBehaviour
{
    /// <summary>
    /// C# delegate stored by ResetData. It receives YES from OK and NO from Cancel.
    /// </summary>
    Action<DlgTipsCSharpPackage.DlgCallPackageBackType> mCB;
    /// <summary>
    /// Lua function stored by ResetDataByLua. It is called as (button object, 0) for OK or (button
    /// object, 1) for Cancel.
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
            // The two-button OK and the single OK are both routed to OnClickOK, so the caller sees
            // one OK result whichever layout is shown.
            mOK.onClick = OnClickOK;
            // Takes the first Text below the button as its caption, replacing any inspector
            // reference.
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
        // Deactivating first lets a callback open a new dialog through ResetData; that reset
        // reactivates the object at its end.
        gameObject.SetActive(false);
        if (mCB != null)
        {
            mCB(DlgTipsCSharpPackage.DlgCallPackageBackType.YES);
        }

        // Each reset clears both fields and a ResetData call sets only one, so only one of the two
        // callbacks is set at a time.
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
            mCB(DlgTipsCSharpPackage.DlgCallPackageBackType.NO);
        }

        if (mLuaCB != null)
        {
            mLuaCB.Call(go, 1);
        }
    }

    private void ResetBaseData(DlgTipsCSharpPackage.DlgTipsPackageType type, 
                                    string title, string desc,
                                        string okStr = "ok", string cancelStr = "cancel")
    {
        // Dropping old callbacks here stops a previous caller's handler from receiving this
        // dialog's clicks.
        mLuaCB = null;
        mCB = null;
        // All three buttons are turned off before the type re-enables the right ones. Any other
        // enum value shows no button at all.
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
            // The same okStr labels both OK buttons, since a given type displays only one.
            mOK_Single_Text.text = okStr;
        }

        if (type == DlgTipsCSharpPackage.DlgTipsPackageType.OK)
        {
            if (mOK_Single)
            {
                mOK_Single.gameObject.SetActive(true);
            }
        }
        else if (type == DlgTipsCSharpPackage.DlgTipsPackageType.OK_Cancel)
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

    private void ResetBaseData(DlgTipsCSharpPackage.DlgTipsPackageType type, string title, 
        string desc, string desc2,
                                        string okStr = "ok", string cancelStr = "cancel")
    {
        ResetBaseData(type, title, desc, okStr, cancelStr);
        if (m_Desc_Content2 != null)
        {
            // An empty or null desc2 hides the second text line, so stale text from an earlier
            // call never stays visible.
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

    public void ResetData(DlgTipsCSharpPackage.DlgTipsPackageType type, 
							string title, string desc,
                                    string okStr = "ok", string cancelStr = "cancel",
                                System.Action<DlgTipsCSharpPackage.DlgCallPackageBackType> cb = null)
    {
        // Passing null as desc2 picks the desc2 overload of ResetBaseData, which turns the second
        // line off.
        ResetBaseData(type, title, desc, null, okStr, cancelStr);
        // Assigned after ResetBaseData, which would otherwise null it.
        mCB = cb;
    }

    public void ResetData(DlgTipsCSharpPackage.DlgTipsPackageType type, string title, string desc, string desc2,
                                    string okStr = "ok", string cancelStr = "cancel",
                                    System.Action<DlgTipsCSharpPackage.DlgCallPackageBackType> cb = null)
    {
        ResetBaseData(type, title, desc, desc2, okStr, cancelStr);
        mCB = cb;
    }

    public void ResetDataByLua(DlgTipsCSharpPackage.DlgTipsPackageType type, string title, string desc,
                                    string okStr = "ok", string cancelStr = "cancel",
                                    LuaFunction cb = null)
    {
        ResetBaseData(type, title, desc, null, okStr, cancelStr);
        // Kept after the reset, which cleared mLuaCB along with mCB.
        mLuaCB = cb;
    }
}
