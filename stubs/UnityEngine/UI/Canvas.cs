// Stand-in for Unity's UnityEngine.Canvas, CanvasGroup and CanvasRenderer (the engine is not on this machine).
// Drawing is a no-op. A root screen-space canvas lays out its RectTransform as Unity does (size = screen /
// scaleFactor, over the screen or in front of its camera) whenever one of its settings is set; CanvasScaler
// sets scaleFactor each frame.
namespace UnityEngine
{
    /// <summary>
    /// Unity's RenderMode also has WorldSpace = 2, which this stub leaves out, so Layout only
    /// handles the two screen-space modes.
    /// </summary>
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();

        RenderMode m_RenderMode;
        Camera m_WorldCamera;
        float m_PlaneDistance = 100f;
        float m_ScaleFactor = 1f;

        public int sortingOrder { get; set; }
        public bool pixelPerfect { get; set; }

        public RenderMode renderMode
        {
            get { return m_RenderMode; }
            set { m_RenderMode = value; Layout(); }
        }

        public Camera worldCamera
        {
            get { return m_WorldCamera; }
            set { m_WorldCamera = value; Layout(); }
        }

        public float planeDistance
        {
            get { return m_PlaneDistance; }
            set { m_PlaneDistance = value; Layout(); }
        }

        public float scaleFactor
        {
            get { return m_ScaleFactor; }
            set { m_ScaleFactor = value > 0f ? value : 1f; Layout(); }
        }

        public bool isRootCanvas
        {
            get
            {
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    if (t.GetComponent<Canvas>() != null)
                        return false;
                }
                return true;
            }
        }

        void Layout()
        {
            RectTransform rt = transform as RectTransform;
            if (rt == null || !isRootCanvas)
                return;
            Camera cam = m_RenderMode == RenderMode.ScreenSpaceCamera ? m_WorldCamera : null;
            float w = cam != null ? cam.pixelWidth : Screen.width;
            float h = cam != null ? cam.pixelHeight : Screen.height;
            rt.pivot = new Vector2(0.5f, 0.5f);
            rt.sizeDelta = new Vector2(w / m_ScaleFactor, h / m_ScaleFactor);
            if (cam == null)
            {
                rt.localScale = new Vector3(m_ScaleFactor, m_ScaleFactor, m_ScaleFactor);
                rt.rotation = Quaternion.identity;
                rt.position = new Vector3(w * 0.5f, h * 0.5f, 0f);
                return;
            }
            float worldHeight = cam.orthographic ? 2f * cam.orthographicSize
                : 2f * m_PlaneDistance * (float)System.Math.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
            float s = h > 0f ? worldHeight * m_ScaleFactor / h : 1f;
            rt.localScale = new Vector3(s, s, s);
            rt.rotation = cam.transform.rotation;
            rt.position = cam.transform.position + cam.transform.forward * m_PlaneDistance;
        }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }

    /// <summary>
    /// Has no members, whereas Unity's CanvasRenderer holds the mesh, colour and materials that
    /// draw a graphic.
    /// </summary>
    public sealed class CanvasRenderer : Component
    {
    }
}
