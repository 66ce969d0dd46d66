using UnityEngine;

namespace PelnoLor
{
    /// <summary>
    /// The client's folders, each ending with '/': DataPath (writable, under persistentDataPath),
    /// DownLoadPath (the downloaded bundles under it), AppContentPath (the package's content, under
    /// streamingAssetsPath) and StreamingPathForWWW (the same as a URL for WWW).
    /// </summary>
    public static class Define
    {
        /// <summary>
        /// The content folder of the package; UpdateManager.GetPlatformCode names the same one.
        /// </summary>
        public const string PlatformCode = "Android";

        static string s_dataPath;
        static string s_dataPathSource;

        /// <summary>
        /// Taken from persistentDataPath at first use, and again after ResetDataPath or when that
        /// folder changes.
        /// </summary>
        public static string DataPath
        {
            get
            {
                string source = Application.persistentDataPath;
                if (s_dataPath == null || s_dataPathSource != source)
                {
                    s_dataPathSource = source;
                    s_dataPath = WithSlash(source);
                }
                return s_dataPath;
            }
        }

        public static string DownLoadPath
        {
            get { return DataPath + "AllResources/"; }
        }

        /// <summary>
        /// On Android a jar: URL that only WWW can read; elsewhere a folder.
        /// </summary>
        public static string AppContentPath
        {
            get { return WithSlash(Application.streamingAssetsPath); }
        }

        public static string StreamingPathForWWW
        {
            get
            {
                string path = WithSlash(Application.streamingAssetsPath.Replace('\\', '/'));
                if (Application.platform == RuntimePlatform.Android)
                {
                    return path;
                }
                return path.StartsWith("/") ? "file://" + path : "file:///" + path;
            }
        }

        public static void ResetDataPath()
        {
            s_dataPath = null;
        }

        static string WithSlash(string path)
        {
            return path.EndsWith("/") ? path : path + "/";
        }
    }
}
