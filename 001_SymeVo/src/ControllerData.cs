/*
 * Builds a ControllerData from JSON text by decoding it with MiniJSON and copying the "https" and
 * "http" arrays into string arrays, turning each element into text with ToString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ControllerData
{
    public string[] httpsArray;
    public string[] httpArray;

    public ControllerData() { }

    public static ControllerData Create(string inJSON)
    {
        try
        {
            // Any failure is caught below, logged, and returns null. This includes a missing key,
            // or a root that is not an object, either of which leaves a null collection in
            // AnalysisData.
            Hashtable r = MiniJSON.jsonDecode(inJSON) as Hashtable;
            
            ControllerData updater = new ControllerData();
            updater.AnalysisData(r);
            return updater;
        }
        catch (Exception ex)
        {
            Debugger.LogError(ex.ToString());
            return null;
        }
    }

    public void AnalysisData(Hashtable info)
    {
        ArrayList httpss = info["https"] as ArrayList;
        List<string> httpsList = new List<string>(httpss.Count);
        int i = 0;
        for (i = 0; i < httpss.Count; i++)
            httpsList.Add(httpss[i].ToString());
        httpsArray = httpsList.ToArray();

        ArrayList https = info["http"] as ArrayList;
        List<string> httpList = new List<string>(https.Count);
        for (i = 0; i < https.Count; i++)
            httpList.Add(https[i].ToString());
        httpArray = httpList.ToArray();
    }
}
