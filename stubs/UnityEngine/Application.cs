// Stand-in for Unity's UnityEngine.Application (the engine is not on this machine). The paths are folders that
// the host (player/Program.cs or a test) sets; platform says what the code branches on (LinuxPlayer unless set).
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public enum SystemLanguage
    {
        ChineseSimplified = 40
    }

    public enum ThreadPriority
    {
        Normal = 2
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static readonly object s_LogLock = new object();
        static string s_DataPath = Path.Combine(Directory.GetCurrentDirectory(), "Data");

        public static string dataPath
        {
            get { return s_DataPath; }
            set
            {
                s_DataPath = value;
                streamingAssetsPath = Path.Combine(value, "StreamingAssets");
            }
        }

        public static string streamingAssetsPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Data", "StreamingAssets");
        public static string persistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Persistent");
        public static string temporaryCachePath { get; set; } = Path.Combine(Path.GetTempPath(), "unity-cache");
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static bool isMobilePlatform
        {
            get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; }
        }
        /// <summary>
        /// A fixed value here; Unity reports the device's actual connection.
        /// </summary>
        public static NetworkReachability internetReachability { get; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage { get; } = SystemLanguage.ChineseSimplified;
        public static string bundleIdentifier { get; } = "";
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static string lastOpenedURL { get; private set; }
        public static bool quitRequested { get; internal set; }

        public static bool isPlaying
        {
            // Always true in this stub, whereas Unity gives false in the editor outside Play mode.
            get { return true; }
        }

        public static void OpenURL(string url)
        {
            // Only records the URL and logs it; Unity opens it in the system's handler.
            lastOpenedURL = url;
            Debug.Log("Application.OpenURL " + url);
        }

        public static void Quit()
        {
            // Only sets quitRequested; Unity shuts the player down.
            quitRequested = true;
        }

        internal static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            lock (s_LogLock)
            {
                Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            }
        }
    }
}
