// Stand-in for Unity's UnityEngine.Input (the engine is not on this machine): no device; nothing is pressed and
// the pointer stays where it is.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }

        public static bool GetMouseButton(int button)
        {
            return false;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return false;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return false;
        }

        public static float GetAxis(string axisName)
        {
            return 0f;
        }
    }
}
