using UnityEngine;

/// <summary>
/// A scene object's bounding sphere, as DynamicLoadObjectMgr culls it.
/// </summary>
public class SceneNode
{
    public Vector3 Center;
    public float Radius;
}
