// Stand-in for Unity's UnityEngine.Touch (the engine is not on this machine): a finger on the screen, as a test
// puts it in Input.touches.
namespace UnityEngine
{
    public struct Touch
    {
        public Vector2 position { get; set; }
    }
}
