using PelnoLor;
using UnityEngine;

/// <summary>
/// Dims the screen when the player leaves it alone: after BrightnessTime seconds without a touch the
/// brightness goes down to BrightnessValue, and the next touch brings back the player's own brightness
/// (GameManager.localBrightnessValue).
/// </summary>
public class InputManager : MonoBehaviour
{
    public float BrightnessTime = 60f;
    public float BrightnessValue = 0.2f;

    float m_LastInput;
    bool m_Dimmed;

    void Start()
    {
        m_LastInput = Time.realtimeSinceStartup;
    }

    void Update()
    {
        if (Input.GetMouseButton(0) || Input.touches.Length > 0)
        {
            m_LastInput = Time.realtimeSinceStartup;
            if (m_Dimmed)
            {
                m_Dimmed = false;
                GameManager.curBrightnessValue = GameManager.localBrightnessValue;
            }
        }
        else if (!m_Dimmed && Time.realtimeSinceStartup - m_LastInput >= BrightnessTime)
        {
            m_Dimmed = true;
            GameManager.curBrightnessValue = BrightnessValue;
        }
    }
}
