// Stand-in for Unity's UnityEngine.Shader (the engine is not on this machine): a named placeholder; property
// names map to ids as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        public int maximumLOD { get; set; }
        public int renderQueue { get; } = 2000;
        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        public bool isSupported
        {
            get { return true; }
        }

        public static int PropertyToID(string name)
        {
            lock (s_Ids)
            {
                int id;
                if (!s_Ids.TryGetValue(name, out id))
                {
                    id = s_Ids.Count + 1;
                    s_Ids[name] = id;
                }
                return id;
            }
        }

        /// <summary>
        /// An unknown name makes and caches a new shader here, whereas Unity's Shader.Find returns
        /// null for a name that no shader has.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader s;
            if (!s_Shaders.TryGetValue(name, out s))
            {
                s = new Shader();
                s.name = name;
                s_Shaders[name] = s;
            }
            return s;
        }
    }
}
