// Stand-in for Unity's UnityEngine.Debug (the engine is not on this machine): writes to the console.

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Application.Write(LogType.Log, message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Log(string.Format(format, args));
        }

        public static void LogWarning(object message)
        {
            Application.Write(LogType.Warning, message);
        }

        public static void LogWarning(object message, Object context)
        {
            // The context is ignored here; Unity uses it to highlight the object when the message
            // is clicked in the Console.
            LogWarning(message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            LogWarning(string.Format(format, args));
        }

        public static void LogError(object message)
        {
            Application.Write(LogType.Error, message);
        }

        public static void LogError(object message, Object context)
        {
            LogError(message);
        }
    }
}
