// Stand-in for Unity's UnityEngine.Touch (the engine is not on this machine): one finger on the screen, as a test
// gives it to Input.SetTouches.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Moved = 1
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }
}
