// Stand-in for Unity's UnityEngine.KeyCode (the engine is not on this machine): the keys that the game asks about,
// with Unity's numbers.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27
    }
}
