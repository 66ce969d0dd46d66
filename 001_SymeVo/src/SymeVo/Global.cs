using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Scene helpers and the startup flags.
    /// </summary>
    public static class Global
    {
        public static bool IsASO_Pack = false;
        public static bool IsChangeNamePack = false;
        public static bool isLoginSuccess = false;

        /// <summary>
        /// The screen brightness that the game's settings (Lua) saved under "Brightness"; 1 when none.
        /// </summary>
        public static float GetBrightnessLua()
        {
            return PlayerPrefs.GetFloat("Brightness", 1f);
        }

        /// <summary>
        /// The descendant of parent named name (inactive ones too), else null.
        /// </summary>
        public static GameObject Control(string name, GameObject parent)
        {
            if (parent == null)
            {
                return null;
            }
            Transform child = UnityEngineExtends.GetChildByName(parent.transform, name);
            return child != null ? child.gameObject : null;
        }

        /// <summary>
        /// Puts go and all its descendants on layer.
        /// </summary>
        public static void SetLayer(GameObject go, int layer)
        {
            if (go == null)
            {
                return;
            }
            go.layer = layer;
            Transform t = go.transform;
            for (int i = 0; i < t.childCount; i++)
            {
                SetLayer(t.GetChild(i).gameObject, layer);
            }
        }
    }
}
