/*
 * Tracks which scene nodes are in view with a Unity CullingGroup that holds one bounding sphere
 * per node, and reports each visibility change through AddObjFunc or DelObjFunc with the node's
 * array index. InitSceneObj must run first to build the group, and UpdateObject keeps its camera
 * set to Camera.main.
 */
using UnityEngine;

public class DynamicLoadObjectMgr
{
    public OnChangeObject AddObjFunc;
    public OnChangeObject DelObjFunc;

    static DynamicLoadObjectMgr s_instance = new DynamicLoadObjectMgr();
    private DynamicLoadObjectMgr()
    {

    }
    public static DynamicLoadObjectMgr Instance
    {
        get { return s_instance; }
    }

    CullingGroup m_culingGroup = null;
    BoundingSphere[] m_bs = null;
    /// <summary>
    /// Any earlier group is disposed first, and each sphere takes the same index as its node, so
    /// callback indices map straight back to allObjectArray.
    /// </summary>
    public void InitSceneObj(SceneNode[] allObjectArray)
    {
        ClearAllData();
        m_culingGroup = new CullingGroup();
        int count = allObjectArray.Length;
        BoundingSphere[] bs = new BoundingSphere[count];
        for (int i = 0; i < count; i++)
        {
            SceneNode node = allObjectArray[i];
            bs[i] = new BoundingSphere(node.Center, node.Radius);
        }
        m_bs = bs;

        m_culingGroup.SetBoundingSpheres(bs);
        m_culingGroup.SetBoundingSphereCount(allObjectArray.Length);
        m_culingGroup.onStateChanged = OnStateChanged;
    }

    /// <summary>
    /// Neither delegate is checked for null, so both must be assigned before the group reports its
    /// first change.
    /// </summary>
    void OnStateChanged(CullingGroupEvent sphere)
    {
        if (sphere.isVisible)
            AddObjFunc(sphere.index);
        else
            DelObjFunc(sphere.index);
    }

    public void UpdateObject()
    {
        Camera mainCamera = Camera.main;
        // The camera is reassigned only when Camera.main has changed, for example after a camera
        // switch.
        if (m_culingGroup != null && m_culingGroup.targetCamera != mainCamera)
        {
            m_culingGroup.targetCamera = mainCamera;
        }
    }

    public bool IsInShowList(int index)
    {
        return m_culingGroup != null && m_culingGroup.IsVisible(index);
    }
    public void ClearAllData()
    {
        if (m_culingGroup != null)
        {
            m_culingGroup.Dispose();
            m_culingGroup = null;
        }
    }

    /// <summary>
    /// Draws only the spheres that are visible now; index advances in step with the foreach so it
    /// matches each sphere's slot.
    /// </summary>
    public void DrawGizmo()
    {
        if (m_bs == null)
            return;
        if(m_culingGroup != null)
        { 
            int index = 0;
            foreach (var v in m_bs)
            {
                if(m_culingGroup.IsVisible(index++))
                Gizmos.DrawWireSphere(v.position, v.radius);
            }
        }
    }

    public delegate void OnChangeObject(int index);
}
