using UnityEngine;

/// <summary>
/// The close-up camera's blur image effect. The blur is rendering, which this build doesn't do: it only holds the
/// callback that UIBloom sets.
/// </summary>
public class BlurEffect : MonoBehaviour
{
    public delegate void BlurCallBack();

    public BlurCallBack callback;
}
