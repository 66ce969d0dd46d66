// Stand-in for Unity's asset bundles (the engine is not on this machine). A bundle file here is UTF-8 JSON that
// a test or run writes:
//   { "assets": [ { "name": "NameMap", "type": "NameMap", "data": { <serialized fields> } },
//                 { "name": "Hero", "type": "GameObject" },
//                 { "name": "icon", "type": "Texture2D", "width": 64, "height": 64 },
//                 { "name": "notes", "type": "TextAsset", "text": "..." } ] }
// A ScriptableObject comes back with its fields from "data"; a GameObject or any other art comes from the
// host's registry (Resources.Register) by name, else it is a blank placeholder named after the asset. Loads
// that Unity does asynchronously complete at the start of the next frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
        public Object[] allAssets { get; internal set; }
    }

    public class TextAsset : Object
    {
        internal string m_Text = "";

        public string text
        {
            get { return m_Text; }
        }
    }

    public sealed class AssetBundle : Object
    {
        readonly JsonElement[] m_Entries;
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        AssetBundle(JsonElement root)
        {
            JsonElement assets;
            List<JsonElement> entries = new List<JsonElement>();
            if (root.TryGetProperty("assets", out assets))
            {
                foreach (JsonElement e in assets.EnumerateArray())
                    entries.Add(e);
            }
            m_Entries = entries.ToArray();
        }

        internal static AssetBundle FromBytes(byte[] data, string name)
        {
            try
            {
                AssetBundle bundle = new AssetBundle(JsonDocument.Parse(data).RootElement.Clone());
                bundle.name = name;
                return bundle;
            }
            catch (JsonException)
            {
                Debug.LogError("The AssetBundle '" + name + "' can't be loaded because it was not built with the right version or build target.");
                return null;
            }
        }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return FromBytes(File.ReadAllBytes(path), Path.GetFileName(path));
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            AssetBundleCreateRequest request = new AssetBundleCreateRequest();
            PlayerLoop.Defer(request, () => request.assetBundle = LoadFromFile(path));
            return request;
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name, typeof(T)) as T;
        }

        public Object LoadAsset(string name, Type type)
        {
            foreach (JsonElement e in m_Entries)
            {
                if (string.Equals(e.GetProperty("name").GetString(), name, StringComparison.OrdinalIgnoreCase))
                    return Load(e, type);
            }
            return null;
        }

        public Object[] LoadAllAssets()
        {
            List<Object> all = new List<Object>();
            foreach (JsonElement e in m_Entries)
                all.Add(Load(e, typeof(Object)));
            return all.ToArray();
        }

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            AssetBundleRequest request = new AssetBundleRequest();
            PlayerLoop.Defer(request, () =>
            {
                request.asset = LoadAsset(name);
                request.allAssets = request.asset != null ? new[] { request.asset } : new Object[0];
            });
            return request;
        }

        public AssetBundleRequest LoadAllAssetsAsync()
        {
            AssetBundleRequest request = new AssetBundleRequest();
            PlayerLoop.Defer(request, () =>
            {
                request.allAssets = LoadAllAssets();
                request.asset = request.allAssets.Length > 0 ? request.allAssets[0] : null;
            });
            return request;
        }

        /// <summary>With unloadAllLoadedObjects, the assets loaded from this bundle are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in m_Loaded.Values)
                {
                    if (o)
                        o.DestroyNow();
                }
            }
            m_Loaded.Clear();
            DestroyNow();
        }

        Object Load(JsonElement e, Type asked)
        {
            string assetName = e.GetProperty("name").GetString();
            Object loaded;
            if (m_Loaded.TryGetValue(assetName, out loaded) && loaded)
                return asked.IsInstanceOfType(loaded) ? loaded : null;
            JsonElement typeName;
            Type type = e.TryGetProperty("type", out typeName) ? FindType(typeName.GetString()) : null;
            if (type == null || !typeof(Object).IsAssignableFrom(type))
                type = asked == typeof(Object) ? typeof(GameObject) : asked;
            if (!asked.IsAssignableFrom(type))
                return null;
            // A registered asset is copied, and only when none is registered is a blank
            // placeholder made; Unity deserializes the real asset from the bundle.
            loaded = Copy(Resources.Registered(assetName, type)) ?? Create(e, type, assetName);
            m_Loaded[assetName] = loaded;
            return loaded;
        }

        /// <summary>Each load of a bundle gets its own copy of a registered asset, which Unload(true) destroys.</summary>
        static Object Copy(Object registered)
        {
            GameObject go = registered as GameObject;
            if (go == null)
            {
                if (registered == null)
                    return null;
                Object c = ObjectCopier.CloneAsset(registered);
                c.name = registered.name;
                return c;
            }
            GameObject copy = ObjectCopier.CloneHierarchy(go, new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance));
            copy.name = go.name;
            copy.MakeAsset();
            return copy;
        }

        static Object Create(JsonElement e, Type type, string assetName)
        {
            Object o;
            JsonElement v;
            if (type == typeof(GameObject))
                o = GameObject.CreateAsset(assetName);
            else if (type == typeof(Texture2D))
                o = new Texture2D(e.TryGetProperty("width", out v) ? v.GetInt32() : 1, e.TryGetProperty("height", out v) ? v.GetInt32() : 1);
            else if (type == typeof(Shader))
                o = Shader.Find(assetName);
            else if (typeof(Component).IsAssignableFrom(type))
                return GameObject.CreateAsset(assetName).AddComponent(type);
            else
            {
                o = (Object)Activator.CreateInstance(type, true);
                TextAsset text = o as TextAsset;
                if (text != null && e.TryGetProperty("text", out v))
                    text.m_Text = v.GetString();
                if (e.TryGetProperty("data", out v))
                    SerializedJson.Populate(o, v);
                if (o is ScriptableObject)
                {
                    PlayerLoop.Send(o, "Awake");
                    PlayerLoop.Send(o, "OnEnable");
                }
            }
            o.name = assetName;
            return o;
        }

        static Type FindType(string name)
        {
            // Finds the type by its full name, or under UnityEngine, in every loaded assembly,
            // returning the first match.
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
                if (t != null)
                    return t;
            }
            return null;
        }
    }
}
