using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PelnoLor
{
    /// <summary>
    /// Calls into the game's Lua modules, and file checks.
    /// </summary>
    public static class UGUtil
    {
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
                byte[] hash = md5.ComputeHash(file);
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
