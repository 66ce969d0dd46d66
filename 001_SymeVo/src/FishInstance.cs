using UnityEngine;

/// <summary>
/// One fish of a FishFlock: where it is, where it heads (unit length) and how fast it swims.
/// </summary>
public struct FishInstance
{
    public Vector3 _position;
    public Vector3 _forward;
    public float _speed;
}
