using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The floating damage numbers: each one added stays over the world point where the hit was, wherever the
/// camera goes (UpdateAfterCamera puts them back on the screen), until removed or destroyed.
/// </summary>
public class HurtFontManager : MonoBehaviour
{
    public static HurtFontManager Instance;

    readonly Dictionary<Transform, Vector3> m_Fonts = new Dictionary<Transform, Vector3>();

    public static HurtFontManager GetInstance()
    {
        return Instance;
    }

    void Awake()
    {
        Instance = this;
    }

    public void AddHurtFont(Transform target, Vector3 pos)
    {
        m_Fonts[target] = pos;
        HUDManager.Place(target, pos);
    }

    public void RemoveHurtFont(Transform target)
    {
        m_Fonts.Remove(target);
    }

    public int HurtFontCount()
    {
        return m_Fonts.Count;
    }

    public void UpdateAfterCamera()
    {
        List<Transform> gone = new List<Transform>();
        foreach (KeyValuePair<Transform, Vector3> item in m_Fonts)
        {
            if (item.Key == null)
            {
                gone.Add(item.Key);
            }
            else
            {
                HUDManager.Place(item.Key, item.Value);
            }
        }
        foreach (Transform target in gone)
        {
            m_Fonts.Remove(target);
        }
    }
}
