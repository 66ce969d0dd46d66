using UnityEngine;

public class EffectLod : MonoBehaviour
{
    /// <summary>
    /// Only holds the flag. This class does nothing with it.
    /// </summary>
    public bool mHightEffect;

    // Use this for initialization
    void Start()
    {
    }
}
