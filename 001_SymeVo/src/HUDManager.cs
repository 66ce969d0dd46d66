using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Head-up displays (name plates, bars) that follow 3D objects: AddHUD puts a copy of a prefab on a UI
/// parent for a target, and UpdateAfterCamera, called once the camera has moved, puts each one over its
/// target's head (height above its position) on the screen. A HUD whose target is gone goes with it.
/// </summary>
public class HUDManager : MonoBehaviour
{
    class HUD
    {
        public Transform hud;
        public float height;
    }

    public static HUDManager Instance;

    readonly Dictionary<Transform, HUD> m_HUDs = new Dictionary<Transform, HUD>();

    public static HUDManager GetInstance()
    {
        return Instance;
    }

    void Awake()
    {
        Instance = this;
    }

    public void AddHUD(Transform target, Transform hudParent, Transform hudPrefab, float height)
    {
        RemoveHUD(target);
        Transform hud = Instantiate(hudPrefab.gameObject).transform;
        hud.SetParent(hudParent, false);
        m_HUDs[target] = new HUD { hud = hud, height = height };
        Place(hud, target.position + Vector3.up * height);
    }

    public void RemoveHUD(Transform target)
    {
        HUD entry;
        if (m_HUDs.TryGetValue(target, out entry))
        {
            m_HUDs.Remove(target);
            if (entry.hud != null)
            {
                Destroy(entry.hud.gameObject);
            }
        }
    }

    /// <summary>
    /// Shows the HUDs of targets that are active and in front of the camera, hides the others.
    /// </summary>
    public void UpdateHUDVisibility()
    {
        Camera cam = Camera.main;
        foreach (KeyValuePair<Transform, HUD> item in m_HUDs)
        {
            if (item.Key == null || item.Value.hud == null)
            {
                continue;
            }
            bool visible = item.Key.gameObject.activeInHierarchy
                && (cam == null || cam.WorldToScreenPoint(item.Key.position).z > 0f);
            item.Value.hud.gameObject.SetActive(visible);
        }
    }

    public void UpdateAfterCamera()
    {
        List<Transform> gone = new List<Transform>();
        foreach (KeyValuePair<Transform, HUD> item in m_HUDs)
        {
            if (item.Key == null)
            {
                gone.Add(item.Key);
                continue;
            }
            if (item.Value.hud != null)
            {
                Place(item.Value.hud, item.Key.position + Vector3.up * item.Value.height);
            }
        }
        foreach (Transform target in gone)
        {
            RemoveHUD(target);
        }
    }

    public void ClearAll()
    {
        foreach (HUD entry in m_HUDs.Values)
        {
            if (entry.hud != null)
            {
                Destroy(entry.hud.gameObject);
            }
        }
        m_HUDs.Clear();
    }

    /// <summary>
    /// Puts a UI object where the main camera sees worldPos, on the plane of its parent (seen through the
    /// camera of the parent's canvas); nothing moves without a main camera.
    /// </summary>
    public static void Place(Transform ui, Vector3 worldPos)
    {
        Camera cam = Camera.main;
        RectTransform parent = ui.parent as RectTransform;
        if (cam == null || parent == null)
        {
            return;
        }
        Canvas canvas = parent.GetComponentInParent<Canvas>();
        Camera uiCamera = canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay ? canvas.worldCamera : null;
        Vector3 world;
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(parent, cam.WorldToScreenPoint(worldPos), uiCamera, out world))
        {
            ui.position = world;
        }
    }
}
