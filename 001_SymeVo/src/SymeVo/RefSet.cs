/*
 * Records the references one owner holds on reference-counted objects so they can all be released
 * together. The lists come from a static pool shared by every RefSet and go back to it on release.
 */
using System.Collections.Generic;

namespace SymeVo
{
    public class RefSet
    {
        static Stack<List<IReferenceObject>> s_listCache = new Stack<List<IReferenceObject>>();

        List<IReferenceObject> m_refBundles;

        public RefSet()
        {
        }

        /// <summary>
        /// Increments the object's count and records it. Adding the same object twice counts it
        /// twice and releases it twice.
        /// </summary>
        internal void AddRefObject(IReferenceObject refObj)
        {
            InitRefs();
            refObj.Increase();
            m_refBundles.Add(refObj);
        }

        void InitRefs()
        {
            // The list is taken only on the first add, so an empty set holds no list.
            if(m_refBundles == null)
            {
                if (s_listCache.Count > 0)
                {
                    m_refBundles = s_listCache.Pop();
                }
                else
                {
                    m_refBundles = new List<IReferenceObject>();
                }
            }
        }

        public void ReleaseRef()
        {
            if (m_refBundles != null)
            {
                // RemoveFun decrements each object and always returns true, so the list is empty
                // before it goes back to the pool.
                m_refBundles.RemoveAll(RemoveFun);

                s_listCache.Push(m_refBundles);
                m_refBundles = null;
            }
        }

        static bool RemoveFun(IReferenceObject obj) 
        {
            obj.Decrease();
            return true;
        }

        /// <summary>
        /// Hands the held references to dest without changing any count, and this set ends empty.
        /// </summary>
        internal void MoveTo(RefSet dest)
        {
            if(m_refBundles != null && m_refBundles.Count > 0)
            {
                dest.InitRefs();
                dest.m_refBundles.AddRange(m_refBundles);
                m_refBundles.Clear();
                s_listCache.Push(m_refBundles);
                m_refBundles = null;
            }
        }

        /// <summary>
        /// Lazily yields the names of the held AssetDepot.Bundle entries. An object added twice is
        /// yielded twice.
        /// </summary>
        public IEnumerable<string> GetRefBundles()
        {
            if(m_refBundles != null && m_refBundles.Count > 0)
            {
                foreach(var obj in m_refBundles)
                {
                    AssetDepot.Bundle bundle = obj as AssetDepot.Bundle;
                    if (bundle != null)
                    {
                        yield return bundle.BundleName;
                    }
                }
            }
            
        }

        /// <summary>
        /// Same walk as GetRefBundles, for Atlas entries.
        /// </summary>
        public IEnumerable<string> GetRefAtlas()
        {
            if (m_refBundles != null && m_refBundles.Count > 0)
            {
                foreach (var obj in m_refBundles)
                {
                    Atlas atlas = obj as Atlas;
                    if (atlas != null)
                    {
                        yield return atlas.AtlasName;
                    }
                }
            }

        }
    }
}
