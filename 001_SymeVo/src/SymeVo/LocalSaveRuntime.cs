using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Values that the running game shares between its parts, kept in PlayerPrefs beside LocalSave.
    /// </summary>
    public static class LocalSaveRuntime
    {
        const string GlobalVoiceVolumeKey = "GlobalVoiceVolume";

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        public static void DeleteInt(string key)
        {
            PlayerPrefs.DeleteKey(key);
        }

        /// <summary>
        /// The voice volume factor (0..1); 0 when none was saved, which callers read as "use the
        /// global volume alone".
        /// </summary>
        public static float GetGlobalVoiceVolume()
        {
            return PlayerPrefs.GetFloat(GlobalVoiceVolumeKey, 0f);
        }
    }
}
