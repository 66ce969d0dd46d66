using System.Collections.Generic;
using System.Globalization;
using System.IO;
using PelnoLor;

/// <summary>
/// A string dictionary kept in Define.DataPath/AutoSaveDict.bin, written whole when a value changes.
/// It holds the short md5 of every downloaded file under its save name, besides a few settings.
/// Safe to use from any thread; read again when DataPath changes.
/// </summary>
public static class AutoSaveDict
{
    const string FileName = "AutoSaveDict.bin";

    static readonly object s_lock = new object();
    static readonly Dictionary<string, string> s_values = new Dictionary<string, string>();
    static string s_file;

    public static string GetString(string key, string defaultValue)
    {
        lock (s_lock)
        {
            Load();
            string value;
            return s_values.TryGetValue(key, out value) ? value : defaultValue;
        }
    }

    public static void SetString(string key, string value)
    {
        if (value == null)
        {
            value = string.Empty;
        }
        lock (s_lock)
        {
            Load();
            string old;
            if (s_values.TryGetValue(key, out old) && old == value)
            {
                return;
            }
            s_values[key] = value;
            Save();
        }
    }

    public static int GetInt(string key, int defaultValue)
    {
        int value;
        return int.TryParse(GetString(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
    }

    public static void SetInt(string key, int value)
    {
        SetString(key, value.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Stores the short md5 (first and last four hex digits) of every file under DownLoadPath,
    /// keyed by its path below that folder.
    /// </summary>
    public static void RecalculateAllMd5()
    {
        lock (s_lock)
        {
            Load();
            string root = Define.DownLoadPath;
            if (Directory.Exists(root))
            {
                foreach (string path in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                {
                    string md5 = UGUtil.GetMD5HashFromFile(path);
                    string key = path.Substring(root.Length).Replace('\\', '/');
                    s_values[key] = md5.Substring(0, 4) + md5.Substring(md5.Length - 4);
                }
            }
            Save();
        }
    }

    static void Load()
    {
        string file = Define.DataPath + FileName;
        if (file == s_file)
        {
            return;
        }
        s_file = file;
        s_values.Clear();
        if (!File.Exists(file))
        {
            return;
        }
        using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
        {
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                string key = reader.ReadString();
                s_values[key] = reader.ReadString();
            }
        }
    }

    static void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(s_file));
        using (BinaryWriter writer = new BinaryWriter(File.Create(s_file)))
        {
            foreach (KeyValuePair<string, string> kv in s_values)
            {
                writer.Write(kv.Key);
                writer.Write(kv.Value);
            }
        }
    }
}
