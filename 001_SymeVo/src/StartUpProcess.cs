/*
 * A singleton that tracks start-up progress for each stage. Each stage's fraction is stored under
 * its flag value, and GetTotalProcess averages the stages selected by a flag mask. A status text
 * string is stored alongside for display.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SymeVo;
using System;
using PelnoLor;
public class StartUpProcess
{
    /// <summary>
    /// Stage values are separate bits so a mask can select several stages. All covers only the
    /// first three stages, not LoadShader or LoadMainfest.
    /// </summary>
    [Flags]
    public enum FUNC_PROC_ID:int
    {
        None = 0,
        ExtractAllRes = 1,
        StartUpLua = 2,
        CheckUpdate = 4,
        LoadShader = 8,
        LoadMainfest = 16,
        All = ExtractAllRes | StartUpLua | CheckUpdate,
    }

    static StartUpProcess mInst = new StartUpProcess();

    SortedList<FUNC_PROC_ID, float> slProc = new SortedList<FUNC_PROC_ID, float>();
    string sCurProcString = string.Empty;
    private StartUpProcess()
    { }
    public static StartUpProcess Instance
    {
        get
        {
            return mInst;
        }
    }

    /// <summary>
    /// Seeds every single stage with 0 so that unreported stages still count in averages. Existing
    /// keys are skipped, so calling Init again keeps values already pushed.
    /// </summary>
    public void Init()
    {
        foreach (FUNC_PROC_ID id in Enum.GetValues(typeof(FUNC_PROC_ID)))
        {
            if (id == FUNC_PROC_ID.None || id == FUNC_PROC_ID.All)
                continue;
            if (!slProc.ContainsKey(id))
                slProc.Add(id, 0);
        }
    }

    public void PushProcessByInt(int id, float proc)
    {
        // Only the upper bound is capped at 1; negative values are stored as given.
        if (proc > 1f) 
            proc = 1f;    
        
        // The int is cast without checks, so any value, including combined flags, becomes its own
        // key.
        FUNC_PROC_ID idint = (FUNC_PROC_ID) id;

        if (!slProc.ContainsKey(idint))
            slProc.Add(idint, proc);
        else
            slProc[idint] = proc;
    }

    public void PushProcess(FUNC_PROC_ID id, float proc)
    {
        if (proc > 1f)
            proc = 1f;                  

        if (!slProc.ContainsKey(id))
            slProc.Add(id, proc);
        else
            slProc[id] = proc;
    }

    public float GetProcessByIDInt(int id)
    {
        FUNC_PROC_ID ids = (FUNC_PROC_ID)id;
        if (slProc.ContainsKey(ids))
            return slProc[ids];
        return 0;
    }

    public float GetProcessByID(FUNC_PROC_ID id)
    {
        if (slProc.ContainsKey(id))
            return slProc[id];
        return 0;
    }

    /// <summary>
    /// Example after Init: ExtractAllRes 1, StartUpLua 0.5 and CheckUpdate 0 with mask All give
    /// (1+0.5+0)/3 = 0.5. A stored key counts if it shares any bit with the mask. If no key
    /// matches, the result is 0.
    /// </summary>
    public float GetTotalProcess(FUNC_PROC_ID ids)
    {
        float fTotal = 0;
        int nCount = 0;
        for (int i = 0; i < slProc.Keys.Count; i++)
        {
            FUNC_PROC_ID id = slProc.Keys[i];
            if ((id & ids) == 0)
                continue;

            fTotal += slProc[id];
            nCount++;
        }

        if (nCount > 0)
            fTotal = fTotal / nCount;
        return fTotal;
    }

    public string GetCurTextProc()
    {
        return sCurProcString;
    }

    public void SetCurTextProc(string str)
    {
        sCurProcString = str;
    }
}
