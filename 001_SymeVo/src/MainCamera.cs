using UnityEngine;

/// <summary>
/// The behaviour on the game's main camera; GetInstance is the live one, if any.
/// </summary>
public class MainCamera : MonoBehaviour
{
    static MainCamera s_instance;

    public static MainCamera GetInstance()
    {
        return s_instance;
    }

    void Awake()
    {
        s_instance = this;
    }

    void OnDestroy()
    {
        if (s_instance == this)
        {
            s_instance = null;
        }
    }
}
