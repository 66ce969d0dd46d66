using UnityEngine;

/// <summary>
/// Null-safe destroy helpers and a search of a transform's descendants by name.
/// </summary>
public static class UnityEngineExtends
{
    public static void Destroy(Object obj)
    {
        if (obj)
        {
            Object.Destroy(obj);
        }
    }

    public static void DestroyImmediate(Object obj)
    {
        if (obj)
        {
            Object.DestroyImmediate(obj);
        }
    }

    /// <summary>
    /// The first descendant of parent (depth first, inactive ones too) with that name, else null.
    /// </summary>
    public static Transform GetChildByName(Transform parent, string name)
    {
        if (parent == null)
        {
            return null;
        }
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.name == name)
            {
                return child;
            }
            Transform found = GetChildByName(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
