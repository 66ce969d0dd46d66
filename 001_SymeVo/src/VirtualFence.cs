using UnityEngine;

/// <summary>
/// The ground area that VirtualFenceMovers wander in: a polygon of points relative to this object, read on the
/// x-z plane.
/// </summary>
public class VirtualFence : MonoBehaviour
{
    public Vector3[] _boundPoints = new Vector3[0];
}
