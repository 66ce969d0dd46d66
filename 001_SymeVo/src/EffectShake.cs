using SymeVo;
using UnityEngine;

/// <summary>
/// The shake of an effect: time seconds after it is enabled it shakes the main camera once, as an attack's Shake
/// event does, unless SetNoShake(true) keeps it still. time and noShake are read when that time comes.
/// </summary>
public class EffectShake : MonoBehaviour
{
    public bool noShake;
    public float time;

    float m_enableTime;
    bool m_done;

    public void SetNoShake(bool inNoShake)
    {
        noShake = inNoShake;
    }

    void OnEnable()
    {
        m_enableTime = Time.time;
        m_done = false;
    }

    void Update()
    {
        if (m_done || Time.time - m_enableTime < time)
            return;
        m_done = true;
        if (!noShake && Camera.main)
            CameraShakeUtil.Instance.DoShake(Camera.main.gameObject, 1, null);
    }
}
