/*
 * Caches loaded prefabs by name and pools their instances. GetPrefab loads an asset asynchronously
 * once per name and keeps it in a Prefabs entry that holds its RefSet. CreateResInstance hands out
 * a pooled or freshly instantiated GameObject, and CreateResTemplate hands out the prefab itself.
 * Instances carry a DestroyCallBack keyed by name whose delegate is Recycle, which pushes the
 * object back into its pool. ClearData destroys pooled objects and releases every entry's
 * references.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SymeVo;

namespace SymeVo
{
    public class PreLoadManager : Singleton<PreLoadManager>
    {
        private Dictionary<string, Prefabs> m_Prefabs = new Dictionary<string, Prefabs>();

        public PreLoadManager() { }

        public void ClearData()
        {
            foreach(Prefabs prefab in m_Prefabs.Values)
            {
                prefab.Release();
            }
            m_Prefabs.Clear();
        }

        public void CreateResInstance(string name, CreateResInstCallBack callBack, object param)
        {
            GetPrefab(name, delegate(Prefabs p)
            {
                GameObject item = p.GetOne();
                // A null result means the prefab itself is gone. The entry is dropped, so a later
                // request loads the name again, and the callback is skipped.
                if (!item)
                {
                    m_Prefabs.Remove(p.Name);
                    return;
                }
                callBack(item, param);
            });
        }

        public void CreateResTemplate(string name, CreateResTemplatetCallBack callBack, object param)
        {
            GetPrefab(name, delegate(Prefabs p)
            {
                callBack(p.Prefab, param);
            });
        }

        void GetPrefab(string name, Action<Prefabs> p)
        {
            Prefabs prefab;
            // On a cache hit the callback runs synchronously before GetPrefab returns; on a miss
            // it runs later, after the load.
            if (m_Prefabs.TryGetValue(name, out prefab))
            {
                p(prefab);
            }
            else
            {
                RefSet refSet = new RefSet();
                AssetDepot.LoadAssetAsync(name, refSet, delegate(AsyncAssetloader loader)
                {
                    // On a failed load the references are released and the callback is never
                    // called.
                    if(loader.Asset == null)
                    {
                        Debugger.LogError("load '{0}' failed", name);
                        refSet.ReleaseRef();
                        return;
                    }
                    // Checked again because another request for the same name may have finished
                    // loading meanwhile; that entry wins and this load's references are released.
                    if (!m_Prefabs.TryGetValue(name, out prefab))
                    {
                        prefab = new Prefabs(name, loader.Asset, refSet);
                        m_Prefabs.Add(name, prefab);
                    }
                    else
                    {
                        refSet.ReleaseRef();	//prefab已经存在，对本次加载取消引用
                    }
                    p(prefab);
                }, false, AsyncAssetType.Others);
            }
        }

        internal void Recycle(string name, GameObject go)
        {
            Prefabs prefab;
            if(m_Prefabs.TryGetValue(name,out prefab))
            {
                prefab.PutOne(go);
            }
            else
            {
                Debug.LogError("Recycle not find " + name);
            }
        }

        public delegate void CreateResInstCallBack(GameObject go, object param1);
        public delegate void CreateResTemplatetCallBack(UnityEngine.Object go, object param1);
    }
}

public class Prefabs
{
    Stack<GameObject> m_GameObjects = new Stack<GameObject>();
    string m_Name;
    UnityEngine.Object m_Prefab;
    RefSet m_refSet;

    public Prefabs(string name, UnityEngine.Object prefab, RefSet refSet)
    {
        m_Name = name;
        m_Prefab = prefab;
        m_refSet = refSet;
    }

    public GameObject GetOne()
    {
        GameObject go;
        // Pooled objects destroyed since they were recycled are popped and discarded until a live
        // one turns up.
        while (m_GameObjects.Count > 0)
        {
            go = m_GameObjects.Pop();
            if (go)
            {
                return go;
            }
        }
        if (!m_Prefab)
        {
            return null;
        }
        go = UnityEngine.Object.Instantiate(m_Prefab) as GameObject;
        DestroyCallBack cb = go.GetComponent<DestroyCallBack>();
        if(cb == null)
        {
            Debug.Log("not find DestroyCallBack in " + m_Name);
            cb = go.AddComponent<DestroyCallBack>();
        }
        cb.Key = m_Name;
        // The delegate set here returns the object to this pool by name through
        // PreLoadManager.Recycle.
        cb.destroyDelegate = Singleton<PreLoadManager>.Instance.Recycle;
        return go;
    }

    public void PutOne(GameObject go)
    {
        m_GameObjects.Push(go);
    }

    internal void Release()
    {
        // Only pooled objects are destroyed; instances handed out and not yet recycled are left
        // alone.
        foreach(GameObject go in m_GameObjects)
        {
            if (go)
            {
                UnityEngineExtends.DestroyImmediate(go);
            }
        }
        m_refSet.ReleaseRef();
        m_Prefab = null;
    }

    public string Name { get { return m_Name; } }
    public UnityEngine.Object Prefab { get { return m_Prefab; } }
}
