// Stand-in for Unity's immediate-mode GUI (the engine is not on this machine): nothing is drawn and no button
// is ever pressed.
namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize;
    }

    public sealed class GUISkin : ScriptableObject
    {
        public GUIStyle GetStyle(string styleName)
        {
            return new GUIStyle();
        }
    }

    public sealed class GUILayoutOption
    {
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; } = ScriptableObject.CreateInstance<GUISkin>();

        public static bool Button(Rect position, string text)
        {
            return false;
        }

        public static string TextField(Rect position, string text)
        {
            return text;
        }
    }

    public static class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options)
        {
            return false;
        }

        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            return false;
        }

        public static void Space(float pixels)
        {
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption();
        }
    }
}
