// Stand-in for Unity's UnityEngine.Input (the engine is not on this machine): no device. Nothing is pressed
// unless the host or a test taps: Tap puts the pointer at a position and presses the primary button during the
// next frame, then releases it the frame after.
namespace UnityEngine
{
    public static class Input
    {
        static int s_TapFrame = -2;

        public static Vector3 mousePosition { get; set; }

        /// <summary>The fingers on the screen: none unless a test sets them.</summary>
        public static Touch[] touches { get; set; } = new Touch[0];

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

        public static float GetAxis(string axisName)
        {
            return 0f;
        }
    }
}
