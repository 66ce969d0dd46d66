// Stand-in for Unity's UnityEngine.Resources (the engine is not on this machine), with the host's registry of
// named assets: what the code loads by name (prefabs, textures) is what the player or a test registered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Registry = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Registers an asset under a name; a GameObject becomes a prefab, out of the scene.</summary>
        public static void Register(string name, Object asset)
        {
            GameObject go = asset as GameObject;
            if (go != null)
                go.MakeAsset();
            s_Registry[name] = asset;
        }

        internal static Object Registered(string name, Type type)
        {
            Object o;
            return s_Registry.TryGetValue(name, out o) && o && type.IsInstanceOfType(o) ? o : null;
        }

        /// <summary>The registered asset, else (for a prefab) a blank one named after it.</summary>
        public static T Load<T>(string path) where T : Object
        {
            Object o = Registered(path, typeof(T));
            if (o == null && typeof(T) == typeof(GameObject))
                o = GameObject.CreateAsset(path);
            return (T)o;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            PlayerLoop.Defer(op, () => { });
            return op;
        }
    }
}
