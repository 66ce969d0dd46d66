/*
 * Static cache of Atlas objects by name, used by Lua callers. An atlas stays listed only while it
 * is referenced. GetSprite and GetMaterial therefore return null for atlases not currently loaded,
 * and also while a listed atlas is still loading.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace SymeVo
{
    public static class AtlasCache
    {
        private static Dictionary<string, Atlas> s_atlas = new Dictionary<string, Atlas>();
        public static void LoadAtlas(string atlasName, RefSet refSet, LuaFunction callback)
        {
            Atlas atlas;
            if(!s_atlas.TryGetValue(atlasName, out atlas))
            {
                atlas = new Atlas(atlasName); 
                s_atlas.Add(atlasName, atlas);
            }

            atlas.Load(refSet, a =>
            {
                if(callback != null)
                {
                    // Called with the atlas and then disposed, so the Lua function runs at most
                    // once.
                    callback.Call(a);
                    callback.Dispose();
                }
            });
        }

        internal static void RemoveAtlas(string atlasName)
        {
            s_atlas.Remove(atlasName);
        }

        public static Sprite GetSprite(string atlasName, string spriteName)
        {
            Atlas atlas;
            if (s_atlas.TryGetValue(atlasName,  out atlas))
            {
                return atlas.GetSprite(spriteName);
            }
            return null;
        }

        public static Material GetMaterial(string atlasName)
        {
            Atlas atlas;
            if (s_atlas.TryGetValue(atlasName, out atlas))
            {
                return atlas.GetMaterial();
            }

            return null;
        }
        public static void Clean()
        {
            // Empties the cache without releasing any atlas references.
            s_atlas.Clear();
        }
    }

 }
