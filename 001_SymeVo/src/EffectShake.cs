using UnityEngine;

/// <summary>
/// The shake of an effect; SetNoShake(true) keeps it still.
/// </summary>
public class EffectShake : MonoBehaviour
{
    public bool noShake;

    public void SetNoShake(bool inNoShake)
    {
        noShake = inNoShake;
    }
}
