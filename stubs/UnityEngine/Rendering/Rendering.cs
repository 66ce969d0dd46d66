// Stand-in for Unity's UnityEngine.Rendering namespace (the engine is not on this machine): the settings that
// renderers keep.
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode
    {
        Off = 0,
        On = 1
    }
}
