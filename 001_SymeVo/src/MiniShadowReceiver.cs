using UnityEngine;

/// <summary>
/// The one small shadow under the player: it follows parentGo. Instance is the live one, if any.
/// </summary>
public class MiniShadowReceiver : MonoBehaviour
{
    public static MiniShadowReceiver Instance { get; private set; }

    public GameObject parentGo;

    void Awake()
    {
        Instance = this;
    }

    void LateUpdate()
    {
        if (parentGo)
        {
            transform.position = parentGo.transform.position;
        }
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
