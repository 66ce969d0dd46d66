using UnityEngine;

public static class GameObjectExtension
{
    /// <summary>
    /// The object's T, added first if it has none, so an object never gets two.
    /// </summary>
    public static T AddUniqueCompoment<T>(this GameObject go) where T : Component
    {
        T com = go.GetComponent<T>();
        if (com == null)
        {
            com = go.AddComponent<T>();
        }
        return com;
    }
}
