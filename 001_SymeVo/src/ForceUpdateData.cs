/*
 * Deserializes JSON text with Unity's JsonUtility into a list of version entries, each with a
 * version, a URL and a Lua string; a parse error is logged and yields null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ForceUpdateData
{
    [Serializable]
    public class VersionInfo
    {
        public string Version = string.Empty;  // 平台当前版本
        public string Url = string.Empty;
        public string LuaStr = string.Empty;
    };
    public List<VersionInfo> ForceUpdateVersionList = new List<VersionInfo>();  // 地域下所有平台强更版本

    public ForceUpdateData() { }

    public static ForceUpdateData Create(string inJSON)
    {
        try
        {
            return JsonUtility.FromJson<ForceUpdateData>(inJSON);
        }
        catch (Exception ex)
        {
            Debugger.LogError(ex.ToString());
            return null;
        }
    }
}
