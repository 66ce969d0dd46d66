using UnityEngine;

/// <summary>
/// A camera blur image effect that calls back when the blur is done.
/// </summary>
public class BlurEffect : MonoBehaviour
{
    public delegate void BlurCallBack();

    public BlurCallBack callback;
}
