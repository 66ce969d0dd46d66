// Stand-in for Unity's UnityEngine.RenderSettings (the engine is not on this machine): the scene's lighting
// settings keep the values they are given.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static bool fog { get; set; }
    }
}
