// Stand-in for Unity's UnityEngine.RectOffset (the engine is not on this machine): only its type is named (by
// DelegateFactory's DOTween getter and setter).
namespace UnityEngine
{
    public class RectOffset
    {
    }
}
