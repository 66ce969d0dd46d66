using UnityEngine;

/// <summary>
/// The shake of an effect, time seconds after it starts; SetNoShake(true) keeps it still.
/// </summary>
public class EffectShake : MonoBehaviour
{
    public bool noShake;
    public float time;

    public void SetNoShake(bool inNoShake)
    {
        noShake = inNoShake;
    }
}
