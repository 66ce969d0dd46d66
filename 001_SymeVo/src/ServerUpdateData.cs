/*
 * Deserialises the server's version and address JSON with JsonUtility. After parsing, Create
 * splits StandAloneVer and StandAloneBundleName on ';' into lists. IsStandAloneVer reports a
 * version as stand-alone only when it is listed and the running app matches none of the bundle
 * entries. Bundle entries are either a plain bundle name or opId-bundle, and they are compared
 * with Application.bundleIdentifier and the SDK's current OpId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using UnityEngine;

using Assets.Scripts.Tool;

using PelnoLor;

//服务端文件Version
[Serializable]
public class ServerUpdateData
{
    /// <summary>
    /// Both lists stay null until the Analysis methods run. An empty source string yields a list
    /// with one empty entry, and for the bundle list that entry never matches because IsBundleMacth
    /// rejects empty names.
    /// </summary>
    public List<string> _aloneVerList = null;
    public List<string> _aloneBundleList = null;

    public string CurVersion = string.Empty;
    public string CurNewPackageVer = string.Empty;
    public string NewAddress = string.Empty;
    public string CDNAddress = string.Empty;
    public string CDNAddressBack = string.Empty;
    public string Md5List = string.Empty;

    public string StandAloneVer = string.Empty;
    public string StandAloneBundleName = string.Empty;
    private string _folder;

    /// <summary>
    /// The two Analysis calls must follow deserialisation; without them the stand-alone checks see
    /// null lists and report false. Any exception is logged and null is returned.
    /// </summary>
    public static ServerUpdateData Create(string inJSON)
    {
        try
        {
            ServerUpdateData ret = JsonUtility.FromJson<ServerUpdateData>(inJSON);
            ret.AnalysisAloneVer();
            ret.AnalysisAloneBundle();
            return ret;
        }
        catch (Exception e)
        {
            Debugger.LogError(e.ToString());
            return null;
        }
    }

    public void AnalysisAloneVer()
    {
        _aloneVerList = new List<string>(StandAloneVer.Split(';'));
    }

    public void AnalysisAloneBundle()
    {
        _aloneBundleList = new List<string>(StandAloneBundleName.Split(';'));
    }

    public bool IsStandAloneVer(string ver)
    {
        if (_aloneVerList != null && _aloneVerList.Contains(ver))
        {
            bool isIgnoreBundle = IsStandAloneBundle();

            Debugger.LogWarning("IsStandAloneVer isIgnoreBundle" + isIgnoreBundle);

            return !isIgnoreBundle;
        }

        return false;
    }

    /// <summary>
    /// Entries are checked in order and the first match returns true. An item is split at its first
    /// '-', so "12-com.a.b" gives opID "12" and bundle "com.a.b". A '-' in position 0 leaves the
    /// whole item as the bundle name.
    /// </summary>
    public bool IsStandAloneBundle()
    {
        var bunderIdentifier = Application.bundleIdentifier;
        var curOpId = SuperSDKData.Instance.OpId;

        Debugger.Log(" bundleIdentifier " + bunderIdentifier + " curOpId " + curOpId);

        if (_aloneBundleList != null)
        {
            var length = this._aloneBundleList.Count;

            if (length == 0)
            {
                return false;
            }

            for (int i = 0; i < length; i++)
            {
                var item = this._aloneBundleList[i];
                string bundle = string.Empty;
                string opID = string.Empty;

                var pos = item.IndexOf("-");

                if (pos > 0)
                {
                    opID = item.Substring(0, pos);
                    bundle = item.Substring(pos + 1);
                }
                else
                {
                    bundle = item;
                }

                if (IsBundleMacth(bundle, opID))
                {
                    return true;
                }
            }

            return false;
        }

        return false;
    }

    /// <summary>
    /// The opID must also match only when both the entry and the SDK supply one. Otherwise only the
    /// bundle name is compared, so "12-com.a.b" matches an app with bundle id com.a.b whenever the
    /// SDK reports no OpId.
    /// </summary>
    public bool IsBundleMacth(string bundleName, string opID)
    {
        if (string.IsNullOrEmpty(bundleName))
        {
            return false;
        }

        var bunderIdentifier = Application.bundleIdentifier;
        var curOpId = SuperSDKData.Instance.OpId;

        if (!string.IsNullOrEmpty(opID) && !string.IsNullOrEmpty(curOpId))
        {
            if (opID == curOpId)
            {
                if (bundleName == bunderIdentifier)
                {
                    return true;
                }
            }
        }
        else
        {
            if (bundleName == bunderIdentifier)
            {
                return true;
            }
        }

        return false;
    }
}

//服务端IP文件
[Serializable]
public class ServerUpdateDataIP
{
    //内网1
    public string Internal1 = string.Empty;
    //内网2
    public string Internal2 = string.Empty;
    //内网3
    public string Internal3 = string.Empty;
    //内网4
    public string Internal4 = string.Empty;
    //内网5
    public string Internal5 = string.Empty;
    //正式线1
    public string Online = string.Empty;
    //正式线2
    public string Release = string.Empty;
    //体验线1
    public string ST = string.Empty;
    //体验线2
    public string SN = string.Empty;
    //影视版 （活动时候开放）
    public string S0 = string.Empty;

    /// <summary>
    /// Uses the same parse pattern as ServerUpdateData.Create and returns null on any exception.
    /// </summary>
    public static ServerUpdateDataIP Create(string inJSON)
    {
        try
        {
            ServerUpdateDataIP ret = JsonUtility.FromJson<ServerUpdateDataIP>(inJSON);
            return ret;
        }
        catch (Exception e)
        {
            Debugger.LogError(e.ToString());
            return null;
        }
    }
}
