using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The project's log front: writes through UnityEngine.Debug and into the log file (WriterLog), and keeps
/// the lines it was given for the log viewer (GetUserLog).
/// </summary>
public static class Debugger
{
    public static bool useBaLog = false;

    private static readonly List<string> mUserLog = new List<string>();

    public static void Log(object message)
    {
        Keep(LogType.Log, message);
        Debug.Log(message);
    }

    public static void Log(string format, params object[] args)
    {
        Log((object)Format(format, args));
    }

    public static void LogWarning(object message)
    {
        Keep(LogType.Warning, message);
        Debug.LogWarning(message);
    }

    public static void LogWarning(string format, params object[] args)
    {
        LogWarning((object)Format(format, args));
    }

    public static void LogError(object message)
    {
        Keep(LogType.Error, message);
        Debug.LogError(message);
    }

    public static void LogError(string format, params object[] args)
    {
        LogError((object)Format(format, args));
    }

    public static List<string> GetUserLog()
    {
        lock (mUserLog)
        {
            return new List<string>(mUserLog);
        }
    }

    private static string Format(string format, object[] args)
    {
        // A plain message may hold braces; it is formatted only when arguments come with it.
        return args == null || args.Length == 0 ? format : string.Format(format, args);
    }

    private static void Keep(LogType type, object message)
    {
        string text = message == null ? "Null" : message.ToString();
        lock (mUserLog)
        {
            mUserLog.Add(text);
        }
        WriterLog.Write(type, text);
    }
}
