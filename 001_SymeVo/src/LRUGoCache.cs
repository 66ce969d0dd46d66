/*
 * Pools GameObjects by resource name, with one CacheUnit per name, kept in a linked list ordered
 * from most recently requested at the front. GetGameObject finds or creates the unit, moves it to
 * the front and asks it for an instance, then records instance→unit so RecycleGameObject can hand
 * the object back to its unit. Reduce walks the list from the front, keeps the first
 * m_reserveCount units that have nothing checked out, and releases the rest into a static stack
 * that every instance shares for reuse. m_objectsDict, m_unitNodeDict and m_allUnit must always
 * name the same set of units.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using LuaInterface;

public class LRUGoCache
{
    /// <summary>
    /// The root is inactive, so recycled objects parented under it are hidden, and it persists
    /// across scene loads. With an empty rootName m_root stays null and recycled objects keep their
    /// current parent.
    /// </summary>
    public LRUGoCache(string rootName, int reserveCount)
    {
        if (!string.IsNullOrEmpty(rootName))
        {
            GameObject rootRes = new GameObject(rootName);
            m_root = rootRes.transform;
            m_root.gameObject.SetActive(false);
            GameObject.DontDestroyOnLoad(m_root.gameObject);
        }

        m_reserveCount = reserveCount;
    }

    /// <summary>
    /// Each entry adds one to the total at once, but the current count rises only when that unit's
    /// callback runs, so progress climbs as loads finish.
    /// </summary>
    public void Preload(IEnumerable<string> resrouces, bool worldPos = true)
    {
        foreach (var res in resrouces)
        {
            m_preloadTotalCount++;
            CacheUnit unit = GetCacheUnit(res);
            unit.PreLoad(m_root, () => { ++m_preloadCurrentCount; }, worldPos);
        }
    }

    internal float PreloadProcess()
    {
        // Example: 3 of 4 callbacks done gives 0.75. With nothing preloaded it returns 0 instead
        // of dividing by zero.
        return m_preloadTotalCount == 0 ? 0 : (1.0f * m_preloadCurrentCount) / m_preloadTotalCount;
    }

    public void GetGameObject(string resource, System.Action<GameObject> onCompleted, Transform parent, bool worldPos)
    {
        if (string.IsNullOrEmpty(resource))
        {
            Debugger.LogError("res name is null or empty");
            onCompleted(null);
            return;
        }

        CacheUnit unit = GetCacheUnit(resource);

        // This is a soft limit that only logs. Each time the count goes past it, the limit rises
        // by 50 while it is below 800 (600, 601 allocated → 650). At 800 it jumps to int.MaxValue,
        // so no further warnings appear.
        if (m_allocatedObjDict.Count > m_allocatedObj_count)//超过正常数量
        {
            if (m_allocatedObj_count < 800)
            {
                m_allocatedObj_count += 50;
                Debugger.LogError("LRUGoCache 缓存池数量超标");
            }
            else
            {
                Debugger.LogError("LRUGoCache 缓存池数量严重超标");
                m_allocatedObj_count = int.MaxValue;
            }
        }

        unit.GetObject(parent, worldPos, (GameObject go) =>
        { 
            // A null instance is not recorded, and onCompleted is not called for it.
            if (go == null)
                return;
            m_allocatedObjDict.Add(go, unit);
            onCompleted(go);
        });
    }

    /// <summary>
    /// This also counts as a use: an existing unit's node moves to the front of the list, which
    /// sets Reduce's order.
    /// </summary>
    CacheUnit GetCacheUnit(string name) 
    {
        CacheUnit unit;
        if (!m_objectsDict.TryGetValue(name, out unit))
        {
            // Units freed by Reduce or ReleaseAll are reused from the static stack and given their
            // new name.
            if (s_unitObjCache.Count > 0)
            {
                unit = s_unitObjCache.Pop();
                unit.InitResName(name);
            }
            else
            {
                unit = new CacheUnit();
                unit.InitResName(name);
            }
            m_objectsDict.Add(name, unit);
            m_allUnit.AddFirst(unit);
            m_unitNodeDict.Add(name, m_allUnit.First);
        }
        else
        {
            var node = m_unitNodeDict[name];
            if (node != m_allUnit.First)
            {
                m_allUnit.Remove(node);
                m_allUnit.AddFirst(node);
            }
        }

        return unit;
    }

    /// <summary>
    /// Objects that did not come from this cache are left as they are and only produce a warning.
    /// </summary>
    public void RecycleGameObject(GameObject go)
    {
        CacheUnit unit;
        if (m_allocatedObjDict.TryGetValue(go, out unit))
        {
            if (m_root)
                go.transform.SetParent(m_root);
            unit.PutObject(go);
            m_allocatedObjDict.Remove(go);
        }
        else
        {
            Debug.LogWarningFormat("Recycle gameobject '{0}' is not load from cache", go.name);
        }
    }


    /// <summary>
    /// Example with m_reserveCount 2 and list A(unused), B(used), C(unused), D(unused): A and C
    /// fill the reserve, B is kept, and D is the third unused unit, so it is released. Every kept
    /// unit also gets its own Reduce.
    /// </summary>
    public void Reduce()
    {
        int reserve = 0;
        LinkedListNode<CacheUnit> node = m_allUnit.First;
        int maxCount = 1000;
        int curCount = 0;
        while (node != null)
        {
            curCount++;
            // After 1000 nodes the walk stops with an error dialog. Units past that point are
            // neither reduced nor released.
            if (curCount > maxCount)
            {
                Debugger.LogError("---------------LRUGoCache Reduce --------------------");
                DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.PROMPT_CONTINUE, KVconfig.GetStrById(10043), KVconfig.GetStrById(10035), KVconfig.GetStrById(10003), string.Empty, delegate (DlgTipsCSharp.DlgCallBackType cbType)
                {
                });
                return;
            }
            if (node.Value.UsedCount == 0)
            {
                reserve++;
                if (reserve > m_reserveCount)
                {
                    LinkedListNode<CacheUnit> free = node;
                    // The walk advances before the node is unlinked, because a removed node's Next
                    // is null.
                    node = node.Next;
                    m_allUnit.Remove(free);
                    m_objectsDict.Remove(free.Value.Resource);
                    m_unitNodeDict.Remove(free.Value.Resource);
                    free.Value.ReleaseAll();
                    s_unitObjCache.Push(free.Value);

                    continue;
                }
            }
            node.Value.Reduce();
            node = node.Next;
        }
    }

    public void ReleaseAll()
    {
        foreach (var unit in m_objectsDict.Values)
        {
            unit.ReleaseAll();
            s_unitObjCache.Push(unit);
        }
        m_objectsDict.Clear();
        m_allocatedObjDict.Clear();
        m_allUnit.Clear();
        m_unitNodeDict.Clear();
		//重置计数器
        m_preloadCurrentCount = 0;
        m_preloadTotalCount = 0;
        // The allocation warning limit goes back to its starting value of 600.
        m_allocatedObj_count = 600;
    }
    
    public void Destroy()
    {
        ReleaseAll();
        
        if (m_root != null)
            GameObject.Destroy(m_root.gameObject);
    }

    // 缓存的gameobject随场景释放会使缓存的key失效，这里将其脱离父节点并保留
    public void ClearNullKey()
    {
        if (m_allocatedObjDict != null)
        {
            foreach (var key in m_allocatedObjDict.Keys)
            {
                // The `key &&` test uses Unity's overloaded bool, so objects that are already
                // destroyed are skipped.
                if (key && key.transform && key.transform.parent != null)
                {
                    key.transform.parent = null;
                    UnityEngine.Object.DontDestroyOnLoad(key);
                }
            }
        }
    }

    private static System.Action<DlgTipsCSharp.DlgCallBackType> su = null;

    /// <summary>
    /// This stack is static, so every LRUGoCache instance can reuse units that another instance has
    /// released.
    /// </summary>
    static Stack<CacheUnit> s_unitObjCache = new Stack<CacheUnit>();
    private int m_allocatedObj_count = 600;//限制数量,超出报错

    LinkedList<CacheUnit> m_allUnit = new LinkedList<CacheUnit>();
    Transform m_root;

    Dictionary<string, CacheUnit> m_objectsDict = new Dictionary<string, CacheUnit>();
    Dictionary<GameObject, CacheUnit> m_allocatedObjDict = new Dictionary<GameObject, CacheUnit>();
    /// <summary>
    /// Gives direct access to a unit's list node, so moving it to the front needs no list search.
    /// </summary>
    Dictionary<string, LinkedListNode<CacheUnit> > m_unitNodeDict = new Dictionary<string, LinkedListNode<CacheUnit> >();

    int m_preloadTotalCount, m_preloadCurrentCount;
    int m_reserveCount;
}
