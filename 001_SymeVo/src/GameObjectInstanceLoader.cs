/*
 * Loads prefabs by resource name through AssetDepot and passes new instances back through
 * callbacks, keeping one cached Prefab per name. Each request puts one reference on its Prefab
 * through a new RefSet. The first reference starts the async asset load, and requests that arrive
 * before it finishes are queued and then instantiated in order when it completes. A successful
 * request's RefSet goes to the instance's AssetNode, and a failed one is released at once.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class GameObjectInstanceLoader
{
    /// <summary>
    /// 加载资源并实例化 返回的GameObject包含一个AssetNode组件
    /// </summary>
    public static void LoadGameObjectInstance(string resName, Transform parent, bool isWorldPos, LuaFunction cb)
    {
        // The Lua function is called with the instance, or with null on failure, and then
        // disposed, so it runs at most once. A null cb still lets the load and instantiation go
        // ahead.
        LoadGameObjectInstance(resName, parent, isWorldPos, go =>
        {
            if(cb != null)
            {
                cb.Call(go);
                cb.Dispose();
            }
        });
    }

    [NoToLua]
    public static void LoadGameObjectInstance(string resName, Transform parent, bool isWorldPos, Action<GameObject> cb)
    {
        Prefab prefab;
        if (!s_prefabs.TryGetValue(resName, out prefab))
        {
            // A Prefab stays in s_prefabs after its references drop to zero, and the next request
            // for that name starts a fresh load.
            prefab = new Prefab(resName);
            s_prefabs.Add(resName, prefab);
        }
        prefab.Load(parent, isWorldPos, cb);
    }

    static Dictionary<string, Prefab> s_prefabs = new Dictionary<string, Prefab>();

    public static void ReleaseAll()
    {
        foreach (var prefab in s_prefabs.Values)
        {
            // Release resets the loaded state without changing reference counts. Callbacks that
            // are still pending are dropped without being called.
            prefab.Release();
        }
        s_prefabs.Clear();
    }
    class Prefab : SymeVo.ReferencedObject
    {
        string m_resName;
        GameObject m_prefab;
        bool m_isLoaded;
        SymeVo.RefSet m_refSet = new SymeVo.RefSet();
        List<InitParams> m_pendingCB = new List<InitParams>();

        public Prefab(string resName)
        {
            m_resName = resName;
        }

        protected override void OnFistReferenced()
        {
            SymeVo.AssetDepot.LoadAssetAsync(m_resName, m_refSet, OnLoad, false, SymeVo.AsyncAssetType.Others);
        }

        void OnLoad(SymeVo.AsyncAssetloader loader)
        {
            m_prefab = loader.Asset as GameObject;
            if(m_prefab == null)
            {
                Debugger.LogWarning("Load GameObject '{0}' failed",m_resName);
            }
            // Marked loaded even on failure, so later requests go straight to CallBack and get
            // null instead of waiting.
            m_isLoaded = true;

            // The queue is copied and cleared first, so the loop walks a fixed set of requests and
            // the queue is already empty when any callback runs.
            var pending = m_pendingCB.ToArray();
            m_pendingCB.Clear();
            foreach(var info in pending)
            {
                CallBack(info.Parent, info.IsWorldPos, info.RefSet, info.CallBack);
            }
        }

        protected override void OnLastDereferenced()
        {
            // Gives back the reference on the loaded asset and returns to the unloaded state, so
            // the next first reference loads again.
            m_refSet.ReleaseRef();
            m_prefab = null;
            m_pendingCB.Clear();
            m_isLoaded = false;
        }

        internal void Load(Transform parent, bool isWorldPos, Action<GameObject> cb)
        {
            var refSet = new SymeVo.RefSet();
            // When the count rises from zero to one, this triggers OnFistReferenced and the async
            // load before m_isLoaded is checked.
            refSet.AddRefObject(this);
            if (m_isLoaded)
            {
                CallBack(parent, isWorldPos, refSet, cb);
            }
            else
            {
                m_pendingCB.Add(new InitParams(parent, isWorldPos, refSet, cb));
            }
        }

        void CallBack(Transform parent, bool isWorldPos, SymeVo.RefSet refSet, Action<GameObject> cb)
        {
            GameObject go = null;
            if(m_prefab)
            {
                go = GameObject.Instantiate(m_prefab, parent, isWorldPos);
                var node = go.GetComponent<AssetNode>();
                if (!node)
                {
                    node = go.AddComponent<AssetNode>();
                }
                // The request's RefSet, which holds one reference on this Prefab, now stays with
                // the instance's AssetNode.
                node.AddRef(refSet);
            }
            else
            {
                // With no prefab there is no instance to hold the reference, so it is released
                // here and cb receives null.
                refSet.ReleaseRef();
            }

            cb(go);
        }

        internal void Release()
        {
            m_refSet.ReleaseRef();
            m_prefab = null;
            m_pendingCB.Clear();
            m_isLoaded = false;
        }

        class InitParams
        {
            public Transform Parent;
            public bool IsWorldPos;
            public Action<GameObject> CallBack;
            public SymeVo.RefSet RefSet;
            public InitParams(Transform parent, bool isWorldPos, SymeVo.RefSet refSet, Action<GameObject>cb)
            {
                Parent = parent;
                IsWorldPos = isWorldPos;
                RefSet = refSet;
                CallBack = cb;
            }
        }
    }
}
