using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// The player's saved settings, kept in PlayerPrefs. A missing int reads as 0, and a bool is an
    /// int other than 0.
    /// </summary>
    public static class LocalSave
    {
        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        public static int GetInt(string key)
        {
            return PlayerPrefs.GetInt(key, 0);
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        public static bool GetBool(string key)
        {
            return GetInt(key) != 0;
        }
    }
}
