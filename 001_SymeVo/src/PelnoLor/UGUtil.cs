using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using SuperSDKForUnity3D;
using UnityEngine;

namespace PelnoLor
{
    /// <summary>
    /// Calls into the game's Lua modules, file checks and copies, and the SDK's ids.
    /// </summary>
    public static class UGUtil
    {
        /// <summary>
        /// The free bytes that the first run's extraction asks for.
        /// </summary>
        public static int ExtractFirstSpace = 104857600;

        /// <summary>
        /// Whether characters show their action effects and sounds (the game's settings turn them off).
        /// </summary>
        public static bool ShowEffect = true;

        /// <summary>
        /// Calls module.func in the game's Lua state and returns its results; null when Lua is not
        /// started or the module has no such function.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            if (LuaScriptMgr.Instance == null)
            {
                Debugger.LogWarning("CallMethod {0}.{1}: Lua is not started", module, func);
                return null;
            }
            return LuaScriptMgr.Instance.CallLuaFunction(module, func, args);
        }

        /// <summary>
        /// Reports two load names of the NameMap that share one CRC (the first one is kept).
        /// </summary>
        public static void AddNameMapInitError(ulong crc, string loadName)
        {
            Debugger.LogError("NameMap: another load name has the CRC {0} of {1}", crc, loadName);
        }

        /// <summary>
        /// The MD5 of the file as 32 lowercase hex digits.
        /// </summary>
        public static string GetMD5HashFromFile(string fileName)
        {
            using (FileStream file = File.OpenRead(fileName))
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(file)).Replace("-", string.Empty).ToLower();
            }
        }

        /// <summary>
        /// The MD5 of the UTF-8 text as 32 lowercase hex digits.
        /// </summary>
        public static string md5(string text)
        {
            using (MD5 hasher = MD5.Create())
            {
                return BitConverter.ToString(hasher.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", string.Empty).ToLower();
            }
        }

        /// <summary>
        /// Copies a file of the package to dst, bufferSize bytes at a time. On Android src names a
        /// file of the APK's assets, read through the activity.
        /// </summary>
        public static void CopyAssetsFile(string src, string dst, int bufferSize)
        {
            try
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    using (AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        AndroidJavaObject activity = ajc.GetStatic<AndroidJavaObject>("currentActivity");
                        byte[] bytes = activity.Call<byte[]>("getFromAssets", src);
                        if (bytes == null)
                        {
                            Debugger.LogError("CopyAssetsFile: no asset " + src);
                            return;
                        }
                        File.WriteAllBytes(dst, bytes);
                    }
                    return;
                }
                if (!File.Exists(src))
                {
                    Debugger.LogError("CopyAssetsFile: not find file " + src);
                    return;
                }
                using (FileStream input = File.OpenRead(src))
                using (FileStream output = File.Create(dst))
                {
                    byte[] buffer = new byte[Math.Max(1, bufferSize)];
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                    }
                }
            }
            catch (Exception ex)
            {
                Debugger.LogError("CopyAssetsFile " + src + " -> " + dst + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Whether the disk of persistentDataPath has bytes free; true when that can't be told.
        /// </summary>
        public static bool IsEnoughSpace(int bytes)
        {
            try
            {
                DriveInfo drive = new DriveInfo(Path.GetFullPath(Application.persistentDataPath));
                return drive.AvailableFreeSpace >= bytes;
            }
            catch (Exception ex)
            {
                Debugger.LogWarning("IsEnoughSpace: " + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Back to the update check, after a change that needs one (the language): Lua UGameManager does it.
        /// </summary>
        public static void TurnToUpdate()
        {
            CallMethod("UGameManager", "TurnToUpdate");
        }

        /// <summary>
        /// Back to the login screen, after the SDK logged out: Lua UGameManager does it.
        /// </summary>
        public static void TurnToLogin()
        {
            CallMethod("UGameManager", "TurnToLogin");
        }

        /// <summary>
        /// Reports the game's log text as an error event (GameEvent).
        /// </summary>
        public static void SendLogToServer(string log)
        {
            GameEvent.Instance.SendGameEvent(log, (int)GameEvent.eStep.server);
        }

        public static string GetOpGameId()
        {
            return SuperSDKData.Instance.GameOpId;
        }

        public static string GetOpId()
        {
            return SuperSDKData.Instance.OpId;
        }

        public static string GetServerId()
        {
            return GameData.getInstance().ServerId;
        }

        /// <summary>
        /// The first transform named name in root's hierarchy, root included, depth first; null when none.
        /// </summary>
        public static Transform FindInHierarchy(Transform root, string name)
        {
            if (root.name == name)
            {
                return root;
            }
            return UnityEngineExtends.GetChildByName(root, name);
        }

        /// <summary>
        /// Whether go is the player's own character: it carries an enabled Controller (a component lookup,
        /// hence slow).
        /// </summary>
        public static bool IsSelfSlow(GameObject go)
        {
            Controller controller = go.GetComponent<Controller>();
            return controller != null && controller.enabled;
        }
    }
}
