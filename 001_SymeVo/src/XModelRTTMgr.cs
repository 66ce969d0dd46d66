using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows 3D models in the UI: each index has its own stage far below the world (SingleModelRTT), whose camera
/// draws the model into a texture that a RawImage shows.
/// </summary>
public class XModelRTTMgr
{
    const float StageSpacing = 100f;
    static readonly Vector3 StageOrigin = new Vector3(0f, -1000f, 0f);

    static XModelRTTMgr s_Instance;

    readonly Dictionary<int, SingleModelRTT> m_RTTs = new Dictionary<int, SingleModelRTT>();

    public static XModelRTTMgr Instance
    {
        get { return GetInstance(); }
    }

    public static XModelRTTMgr GetInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new XModelRTTMgr();
        }
        return s_Instance;
    }

    public int GetModelRTTNum()
    {
        return m_RTTs.Count;
    }

    /// <summary>
    /// Shows model on stage index at position (from the stage's camera) turned by rotation (degrees), in image.
    /// </summary>
    public SingleModelRTT ShowObjModelRTT(int index, GameObject model, RawImage image, Vector3 position, Vector3 rotation)
    {
        SingleModelRTT rtt;
        if (!m_RTTs.TryGetValue(index, out rtt) || rtt.root == null)
        {
            rtt = new SingleModelRTT(StageOrigin + Vector3.right * StageSpacing * index);
            m_RTTs[index] = rtt;
        }
        rtt.Show(model, image, position, rotation);
        return rtt;
    }

    public void ClearModelRTT()
    {
        foreach (SingleModelRTT rtt in m_RTTs.Values)
        {
            rtt.Clear();
        }
        m_RTTs.Clear();
    }
}
