/*
 * Ties reference sets to the lifetime of a GameObject. Each AssetNode lazily takes a RefSetHolder
 * from a static pool and registers it in a static map keyed by its GameObject. The holder gathers
 * the RefSets handed to AddRef or created on request. OnDestroy releases the holder and returns it
 * to the pool, and UpdateRef does the same for any GameObjects that Unity has already destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using SymeVo;

public class AssetNode : MonoBehaviour
{
    /// <summary>
    /// Maps each GameObject that has touched Holder to its holder; entries leave only through
    /// OnDestroy or UpdateRef.
    /// </summary>
    static Dictionary<GameObject, RefSetHolder> s_refs = new Dictionary<GameObject, RefSetHolder>();
    static Stack<RefSetHolder> s_holderCache = new Stack<RefSetHolder>();
    RefSetHolder m_holder;

    public void AddRef(RefSet refSet)
    {
        if(refSet == null)
        {
            Debugger.LogWarning("refSet is null");
            return;
        }
        Holder.AddRef(refSet);
    }

    [LuaInterface.NoToLua]
    public static void UpdateRef()
    {
        // Destroyed keys are collected first because removing from s_refs while enumerating it
        // would make the foreach throw InvalidOperationException; Unity's bool test is false for a
        // destroyed GameObject.
        List<GameObject> nulls = new List<GameObject>();
        foreach (var item in s_refs)
        {
            if (!item.Key)
            {
                nulls.Add(item.Key);
                item.Value.Release();
                s_holderCache.Push(item.Value);
            }
        }
        foreach (var item in nulls)
        {
            s_refs.Remove(item);
        }
    }

    public RefSet GetNamedRefSet(object name)
    {
        return Holder.GetNamedRefSet(name);
    }

    void OnDestroy()
    {
        if(m_holder != null)
        {
            s_refs.Remove(this.gameObject);
            m_holder.Release();
            s_holderCache.Push(m_holder);
            m_holder = null;
        }
    }

    RefSetHolder Holder
    {
        get
        {
            if (m_holder == null)
            {
                if(s_holderCache.Count > 0)
                {
                    m_holder = s_holderCache.Pop();
                }
                else
                {
                    m_holder = new RefSetHolder();
                }
                // Dictionary.Add throws if this GameObject already has an entry, so a second
                // AssetNode on the same GameObject creating its own holder would fail here.
                s_refs.Add(this.gameObject, m_holder);
            }
            return m_holder;
        }
    }

    public RefSet RefSet
    {
        get
        {
            return Holder.RefSet;
        }
    }

    class RefSetHolder
    {
        RefSet m_refSet;
        Dictionary<object, RefSet> m_namedRef;

        public void AddRef(RefSet refSet)
        {
            // The first set added becomes the holder's main set; later ones are passed to MoveTo
            // with that main set as target.
            if (m_refSet != null)
            {
                refSet.MoveTo(m_refSet);
            }
            else
            {
                m_refSet = refSet;
            }
        }
        public void Release()
        {
            if(m_refSet != null)
            {
                m_refSet.ReleaseRef();
                m_refSet = null;
            }
            if(m_namedRef != null)
            {
                foreach (var item in m_namedRef.Values)
                {
                    item.ReleaseRef();
                }
                // Clear keeps the dictionary allocated so a holder taken back from the pool can
                // reuse it.
                m_namedRef.Clear();
            }
        }

        internal RefSet RefSet
        {
            get
            {
                if(m_refSet == null)
                {
                    m_refSet = new RefSet();
                }
                return m_refSet;
            }
        }

        internal RefSet GetNamedRefSet(object name)
        {
            if (m_namedRef == null)
            {
                m_namedRef = new Dictionary<object, RefSet>();
            }
            RefSet set;
            if (!m_namedRef.TryGetValue(name, out set))
            {
                set = new RefSet();
                m_namedRef.Add(name, set);
            }
            return set;
        }
    }
}
