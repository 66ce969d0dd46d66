using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's log file: each line that Debugger is given, behind its type ("Log", "Warning",
/// "Error", ...), in persistentDataPath/log.txt, begun anew by each run of the game. A line that can't be
/// written is left out: the log never stops the game.
/// </summary>
public static class WriterLog
{
    static readonly object mLock = new object();
    static string mPath;

    public static string GetLogTypeStr(LogType type)
    {
        return type.ToString();
    }

    public static void Write(LogType type, string text)
    {
        lock (mLock)
        {
            try
            {
                string path = Path.Combine(Application.persistentDataPath, "log.txt");
                if (path != mPath)
                {
                    mPath = path;
                    Directory.CreateDirectory(Application.persistentDataPath);
                    File.WriteAllText(mPath, string.Empty);
                }
                File.AppendAllText(mPath, GetLogTypeStr(type) + " " + text + "\n");
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>
    /// The lines written so far, oldest first.
    /// </summary>
    public static List<string> ReadLog()
    {
        lock (mLock)
        {
            if (mPath == null || !File.Exists(mPath))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(mPath));
        }
    }
}
