/*
 * Reference-counted holder for one sprite atlas and its material, which is named after the atlas
 * plus "_Split". The first reference loads both assets through AssetDepot into m_refset. Callers
 * registered through Load are called once both loads have finished. The last dereference releases
 * the assets and removes the atlas from AtlasCache.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace SymeVo
{
    public class Atlas : ReferencedObject
    {
        private string m_atlasName;
        private string m_matName;
        private Material m_material;

        private bool m_isAtlasLoaded;
        private bool m_isMatLoaded;
        private Dictionary<string, Sprite> m_sprites = new Dictionary<string, Sprite>();

        private Action<Atlas> m_pendingCB;

        RefSet m_refset = new RefSet();
        internal Atlas(string atlasName)
        {
            m_atlasName = atlasName;

            m_matName = atlasName + "_Split";
        }

        public Sprite GetSprite(string name)
        {
            Sprite sprite = null;
            m_sprites.TryGetValue(name, out sprite);

            return sprite;
        }

        public Material GetMaterial()
        {
            return m_material;
        }

        protected override void OnFistReferenced()
        {
            AssetDepot.LoadAssetAsync(m_atlasName, m_refset, OnAtlasLoaded, true, AsyncAssetType.UI);
            AssetDepot.LoadAssetAsync(m_matName, m_refset, OnMatLoaded, false, AsyncAssetType.UI);
        }

        private void OnAtlasLoaded(AsyncAssetloader loader)
        {
            // A load result that arrives after every reference was dropped is ignored, because
            // OnLastDereferenced has already reset this atlas.
            if(ReferenceCount == 0)
            {
                return;
            }

            if(loader.AllAsset != null)
            {
                foreach(var obj in loader.AllAsset)
                {
                    var sprite = obj as Sprite;
                    // Only sprites cut from a texture whose name equals the atlas name are kept.
                    if(sprite != null && sprite.texture.name == m_atlasName)
                    {
                        try
                        {
                            // Add throws on a repeated sprite name, so the first sprite stays and
                            // the clash is logged.
                            m_sprites.Add(sprite.name, sprite);
                        }
                        catch
                        {
                            Debugger.LogError("sprite name '{0}' duplication", sprite.name);
                        }
                        
                    }
                }
            }
            else
            {
                Debugger.LogWarning("Atlas '{0}' load failed",m_atlasName);
            }

            // Counted as loaded even when nothing came back, so waiting callers are still
            // answered.
            m_isAtlasLoaded = true;
            OnLoaded();
        }

        private void OnMatLoaded(AsyncAssetloader loader)
        {
            if (ReferenceCount == 0)
            {
                return;
            }

            m_material = loader.Asset as Material;
            if (m_material == null)
            {
                Debugger.LogWarning("Material '{0}' load failed", m_matName);
            }

            m_isMatLoaded = true;
            OnLoaded();
        }

        private void OnLoaded()
        {
            // Both flags are needed because the two loads can finish in either order.
            if(m_pendingCB != null && m_isMatLoaded && m_isAtlasLoaded)
            {
                m_pendingCB(this);
                // Every callback combined into m_pendingCB runs once, and then the delegate is
                // cleared.
                m_pendingCB = null;
            }
        }

        protected override void OnLastDereferenced()
        {
            m_sprites.Clear();
            m_material = null;
            m_refset.ReleaseRef();
            m_pendingCB = null;
            m_isAtlasLoaded = false;
            m_isMatLoaded = false;
            // After removal, AtlasCache creates a new Atlas for the next request on this name.
            AtlasCache.RemoveAtlas(m_atlasName);
        }

        internal void Load(RefSet refSet, Action<Atlas> callback)
        {
            // The reference is recorded in the caller's set, so releasing that set later drops it.
            refSet.AddRefObject(this);
            if(m_isMatLoaded && m_isAtlasLoaded)
            {
                callback(this);
            }
            else
            {
                // Callbacks combine with +=, so several callers can wait on the same load.
                m_pendingCB += callback;
            }
        }

        internal string AtlasName
        {
            get {
                return m_atlasName;
            }
        }
    }
}
