/*
 * Follows the same flow as the error dialog, but for the "UIPnlLoginPackageDown" prefab and its
 * DlgTipsPackage component. The singleton loads the prefab once under DialogView and caches the
 * component. Each ShowErrorTips overload fills the dialog through ResetData, then fires the
 * optional one-shot Lua callback with its GameObject. DeleteDlgTips releases m_assetRefSet and
 * destroys the shown instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using SymeVo;
using LuaInterface;

public class DlgTipsCSharpPackage
{
    public enum DlgTipsPackageType
    {
        OK = 0,
        OK_Cancel,
    }
    public enum DlgCallPackageBackType
    {
        YES = 0,
        NO,
    }
    public LuaInterface.LuaFunction mLuaShowCallBack;
    static DlgTipsCSharpPackage mInst = new DlgTipsCSharpPackage();
    DlgTipsPackage mDt;
    public static DlgTipsCSharpPackage Instance
    {
        get
        {
            return mInst;
        }
    }
    /// <summary>
    /// Keeps the loaded prefab referenced while the dialog may be rebuilt; DeleteDlgTips is the
    /// only place that releases it.
    /// </summary>
    SymeVo.RefSet m_assetRefSet = new SymeVo.RefSet();

    private DlgTipsCSharpPackage() { }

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

    public void ShowErrorTips(DlgTipsPackageType type, string title, string desc, string okStr = "ok", string cancelStr = "cancel", Action<DlgCallPackageBackType> cb = null)
    {
        GetDlgTips((DlgTipsPackage d) =>
        {
            d.ResetData(type, title, desc, okStr, cancelStr, cb);
            // The Lua callback is one-shot: it is called with the dialog object, disposed, and
            // cleared so the next show does not call it again.
            if (mLuaShowCallBack != null)
            {
                mLuaShowCallBack.Call(d.gameObject);
                mLuaShowCallBack.Dispose();
                mLuaShowCallBack = null;
            }
        });
    }

    void GetDlgTips(Action<DlgTipsPackage> callback)
    {
        // With no cached component, the callback waits for the asynchronous load; with one, it
        // runs synchronously before this method returns.
        if (mDt == null)
        {
            Debugger.Log("ShowErrorTips Start:" + Time.realtimeSinceStartup);
            ResourcesManager.Instance.StartLoadResource("UIPnlLoginPackageDown", m_assetRefSet, (loader, anyDataArray) =>
            {//求Prefab成功回调
                Debugger.Log("ShowErrorTips CallBack:" + Time.realtimeSinceStartup);
                UnityEngine.Object pre = loader.Asset;
                if (pre != null)
                {
                    // If the asset is missing or is not a GameObject, nothing is cached and the
                    // callback is never invoked.
                    GameObject on = UnityEngine.Object.Instantiate(pre) as GameObject;
                    if (on)
                    {
                        GameObject uicanvasObj = GameObject.Find("TorneVexManager/UIManager/ViewNode/DialogView");
                        if (uicanvasObj)
                        {
                            on.transform.SetParent(uicanvasObj.transform);
                            // If the instance has no RectTransform, this lookup yields null and
                            // the next line throws.
                            RectTransform localRect = (RectTransform)on.GetComponent("RectTransform");
                            localRect.offsetMin = Vector2.zero;
                            localRect.offsetMax = Vector2.zero;
                            on.transform.localScale = Vector3.one;
                            on.transform.localPosition = Vector3.zero;
                            on.SetActive(true);
                        }

                        mDt = on.GetComponent<DlgTipsPackage>();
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

    public void ShowErrorTips(DlgTipsPackageType type, string title, string desc, string desc2, string okStr = "ok", string cancelStr = "cancel", Action<DlgCallPackageBackType> cb = null)
    {
        GetDlgTips((DlgTipsPackage dlg) =>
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
