// Stand-in for Unity's UnityEngine.UIVertex (the engine is not on this machine).
namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
    }
}
