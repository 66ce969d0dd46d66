using UnityEngine;

/// <summary>
/// An object that PerfTuner keeps on the terrain, with the position of its last terrain check.
/// </summary>
public class RaycastGameObject
{
    public GameObject go;
    public Vector3 lastPosition;

    public RaycastGameObject(GameObject inGo)
    {
        go = inGo;
    }
}
