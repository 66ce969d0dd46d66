/*
 * Shows one shared error dialog built from the "DlgTips" prefab. The first ShowErrorTips call
 * loads and instantiates the prefab under the DialogView node and caches its DlgTips component,
 * and later calls reuse that instance. Each overload fills the dialog through ResetData, then
 * fires the one-shot Lua callback, if set, with the dialog's GameObject. DeleteDlgTips releases
 * the asset references in m_assetRefSet and destroys the instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using SymeVo;
using LuaInterface;

public class DlgTipsCSharp
{
    public enum DlgTipsType
    {
        OK = 0,
        OK_Cancel,
        PROMPT_CONTINUE,
    }
    public enum DlgCallBackType
    {
        YES = 0,
        NO,
        /// <summary>
        /// OK is an alias of YES, so both carry the value 0.
        /// </summary>
        OK = YES,
    }
    /// <summary>
    /// Called at most once per assignment: after a dialog is shown it is invoked, disposed and
    /// cleared.
    /// </summary>
    public LuaInterface.LuaFunction mLuaShowCallBack;
    static DlgTipsCSharp mInst = new DlgTipsCSharp();
    DlgTips mDt;
    public static DlgTipsCSharp Instance
    {
        get
        {
            return mInst;
        }
    }
    SymeVo.RefSet m_assetRefSet = new SymeVo.RefSet();

    private DlgTipsCSharp() { }

    public GameObject GetDlgTipsGO()
    {
        if (mDt != null)
            return mDt.gameObject;
        else
            return null;
    }
    public void DeleteDlgTips()
    {
        m_assetRefSet.ReleaseRef();
        var thisObj = GetDlgTipsGO();
        if(thisObj != null)
            UnityEngine.GameObject.Destroy(thisObj);
    }

    public void ShowErrorTips(DlgTipsType type, string title, string desc, string okStr = "ok", string cancelStr = "cancel", Action<DlgCallBackType> cb = null)
    {
        GetDlgTips((DlgTips d) =>
        {
            d.ResetData(type, title, desc, okStr, cancelStr, cb);
            if (mLuaShowCallBack != null)
            {
                mLuaShowCallBack.Call(d.gameObject);
                mLuaShowCallBack.Dispose();
                mLuaShowCallBack = null;
            }
        });
    }

    /// <summary>
    /// A cached dialog is handed to the callback right away. Otherwise the callback runs only after
    /// the asynchronous load succeeds, and never if the loaded asset is null or does not
    /// instantiate as a GameObject.
    /// </summary>
    void GetDlgTips(Action<DlgTips> callback)
    {
        if (mDt == null)
        {
            Debugger.Log("ShowErrorTips Start:" + Time.realtimeSinceStartup);
            ResourcesManager.Instance.StartLoadResource("DlgTips", m_assetRefSet, (loader, anyDataArray) =>
            {//求Prefab成功回调
                Debugger.Log("ShowErrorTips CallBack:" + Time.realtimeSinceStartup);
                UnityEngine.Object pre = loader.Asset;
                if (pre != null)
                {
                    GameObject on = UnityEngine.Object.Instantiate(pre) as GameObject;
                    if (on)
                    {
                        GameObject uicanvasObj = GameObject.Find("TorneVexManager/UIManager/ViewNode/DialogView");
                        // If the DialogView node is not found, the instance stays unparented and
                        // is not activated here, but it is still cached and passed on.
                        if (uicanvasObj)
                        {
                            on.transform.SetParent(uicanvasObj.transform);
                            RectTransform localRect = (RectTransform)on.GetComponent("RectTransform");
                            // Zero offsets make the rect fill the area its anchors span inside the
                            // parent.
                            localRect.offsetMin = Vector2.zero;
                            localRect.offsetMax = Vector2.zero;
                            on.transform.localScale = Vector3.one;
                            on.transform.localPosition = Vector3.zero;
                            on.SetActive(true);
                        }

                        mDt = on.GetComponent<DlgTips>();
                        callback(mDt);
                    }
                }
            }, null, AsyncAssetType.Others);
        }
        else
        {
            callback(mDt);
        }
    }

    public void ShowErrorTips(DlgTipsType type, string title, string desc, string desc2, string okStr = "ok", string cancelStr = "cancel", Action<DlgCallBackType> cb = null)
    {
        GetDlgTips((DlgTips dlg) =>
        {
            dlg.ResetData(type, title, desc, desc2, okStr, cancelStr, cb);
            if (mLuaShowCallBack != null)
            {
                mLuaShowCallBack.Call(dlg.gameObject);
                mLuaShowCallBack.Dispose();
                mLuaShowCallBack = null;
            }
        });
    }
}
