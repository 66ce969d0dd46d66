// Stand-in for Unity's immediate-mode GUI (the engine is not on this machine): nothing is drawn; a button is
// pressed in the frame when an Input.Tap goes down inside its rectangle (GUI rectangles count from the top left);
// GUI.labels keeps the texts of the labels drawn in the latest frame that drew any.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public sealed class GUISkin : ScriptableObject
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle button = new GUIStyle();

        public GUIStyle GetStyle(string styleName)
        {
            // Always a fresh default style, whatever the name; Unity looks the name up among the
            // skin's styles.
            return new GUIStyle();
        }
    }

    public sealed class GUILayoutOption
    {
    }

    public static class GUI
    {
        public static GUISkin skin { get; } = ScriptableObject.CreateInstance<GUISkin>();

        public static Color color { get; set; } = Color.white;

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static bool Button(Rect position, string text)
        {
            return Input.GetMouseButtonDown(0)
                && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Button(position, text);
        }

        public static readonly List<string> labels = new List<string>();
        static int s_LabelFrame = -1;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            if (s_LabelFrame != Time.frameCount)
            {
                s_LabelFrame = Time.frameCount;
                labels.Clear();
            }
            labels.Add(text);
        }

        public static string TextField(Rect position, string text)
        {
            // Returns the text unchanged, as no typing reaches it; Unity returns the text as the
            // user edited it.
            return text;
        }
    }

    public static class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options)
        {
            // Never pressed, unlike Unity's GUILayout.Button and unlike GUI.Button here, which
            // reacts to taps.
            return false;
        }

        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            return false;
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

        public static void Space(float pixels)
        {
        }

        public static void BeginArea(Rect screenRect)
        {
        }

        public static void EndArea()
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

        public static GUILayoutOption MinWidth(float minWidth)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption MinHeight(float minHeight)
        {
            return new GUILayoutOption();
        }
    }
}
