// Stand-in for Unity's UnityEngine.Input (the engine is not on this machine): no device. Nothing is pressed
// unless the host or a test taps: Tap puts the pointer at a position and presses the primary button during the
// next frame, then releases it the frame after. SetTouches and SetAxis are how a test puts fingers on the screen
// and turns an axis (the mouse wheel); they stay until set again.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static int s_TapFrame = -2;
        static Touch[] s_Touches = new Touch[0];
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();

        public static int touchCount
        {
            get { return s_Touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return s_Touches[index];
        }

        public static void SetTouches(params Touch[] touches)
        {
            s_Touches = (Touch[])touches.Clone();
        }

        public static void SetAxis(string axisName, float value)
        {
            s_Axes[axisName] = value;
        }

        public static Vector3 mousePosition { get; set; }

        public static Touch[] touches
        {
            get { return (Touch[])s_Touches.Clone(); }
        }

        /// <summary>A tap at position, in pixels from the bottom left of the screen.</summary>
        public static void Tap(Vector3 position)
        {
            mousePosition = position;
            s_TapFrame = Time.frameCount + 1;
        }

        public static bool GetMouseButton(int button)
        {
            return GetMouseButtonDown(button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Time.frameCount == s_TapFrame;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && Time.frameCount == s_TapFrame + 1;
        }

        // No key is ever pressed.
        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return s_Axes.TryGetValue(axisName, out value) ? value : 0f;
        }
    }
}
