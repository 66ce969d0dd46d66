using UnityEngine;

/// <summary>
/// Splits a TRS matrix back into its position, rotation and scale.
/// </summary>
public static class Utils
{
    public static Vector3 GetPosition(Matrix4x4 m)
    {
        return new Vector3(m.m03, m.m13, m.m23);
    }

    public static Quaternion GetRotation(Matrix4x4 m)
    {
        // The z column is the forward axis and the y column the up axis of the rotated basis.
        return Quaternion.LookRotation(new Vector3(m.m02, m.m12, m.m22), new Vector3(m.m01, m.m11, m.m21));
    }

    public static Vector3 GetScale(Matrix4x4 m)
    {
        return new Vector3(new Vector3(m.m00, m.m10, m.m20).magnitude,
            new Vector3(m.m01, m.m11, m.m21).magnitude,
            new Vector3(m.m02, m.m12, m.m22).magnitude);
    }
}
