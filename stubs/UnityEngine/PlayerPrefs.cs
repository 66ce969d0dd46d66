// Stand-in for Unity's UnityEngine.PlayerPrefs (the engine is not on this machine): the values live in
// PlayerPrefs.bin under Application.persistentDataPath (ints and floats), written at each change and read again
// when that folder changes. Safe to use from any thread.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly object s_Lock = new object();
        static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();
        static string s_File;

        public static int GetInt(string key, int defaultValue)
        {
            object v = Get(key);
            return v is int ? (int)v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object v = Get(key);
            return v is float ? (float)v : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static bool HasKey(string key)
        {
            lock (s_Lock)
            {
                Load();
                return s_Values.ContainsKey(key);
            }
        }

        public static void DeleteKey(string key)
        {
            lock (s_Lock)
            {
                Load();
                if (s_Values.Remove(key))
                    Write();
            }
        }

        static object Get(string key)
        {
            lock (s_Lock)
            {
                Load();
                object v;
                return s_Values.TryGetValue(key, out v) ? v : null;
            }
        }

        static void Set(string key, object value)
        {
            lock (s_Lock)
            {
                Load();
                object old;
                // Each change is written to disk before Set returns, unlike Unity, which keeps
                // changes in memory until PlayerPrefs.Save or a normal quit. Setting a key to the
                // value it already holds writes nothing.
                if (s_Values.TryGetValue(key, out old) && Equals(old, value))
                    return;
                s_Values[key] = value;
                Write();
            }
        }

        static void Load()
        {
            string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.bin");
            if (file == s_File)
                return;
            s_File = file;
            s_Values.Clear();
            if (!File.Exists(file))
                return;
            using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
            {
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string key = r.ReadString();
                    byte type = r.ReadByte();
                    s_Values[key] = type == 0 ? (object)r.ReadInt32() : r.ReadSingle();
                }
            }
        }

        static void Write()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(s_File));
            string tmp = s_File + ".tmp";
            using (BinaryWriter w = new BinaryWriter(File.Create(tmp)))
            {
                w.Write(s_Values.Count);
                foreach (KeyValuePair<string, object> kv in s_Values)
                {
                    w.Write(kv.Key);
                    if (kv.Value is int)
                    {
                        w.Write((byte)0);
                        w.Write((int)kv.Value);
                    }
                    else
                    {
                        w.Write((byte)1);
                        w.Write((float)kv.Value);
                    }
                }
            }
            File.Move(tmp, s_File, true);
        }
    }
}
