using UnityEngine;

/// <summary>
/// The behaviour on the game's main camera; GetInstance is the live one, if any. RenderTextureMain is the
/// screen-sized texture the camera draws into, made on first use for the cameras that draw over it.
/// </summary>
public class MainCamera : MonoBehaviour
{
    static MainCamera s_instance;

    RenderTexture m_RenderTextureMain;

    public RenderTexture RenderTextureMain
    {
        get
        {
            if (m_RenderTextureMain == null)
            {
                m_RenderTextureMain = new RenderTexture(Screen.width, Screen.height, 24);
                m_RenderTextureMain.name = "MainCamera";
                GetComponent<Camera>().targetTexture = m_RenderTextureMain;
            }
            return m_RenderTextureMain;
        }
    }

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
