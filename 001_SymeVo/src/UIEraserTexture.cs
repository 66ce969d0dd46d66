/*
 * Works on its own copy of the card's pixels in m_Pixels, uploaded to a new writable RGBA32
 * texture that replaces the image's texture in Start. Every erase edits that copy and uploads it
 * whole. A press starts erasing at the press point, Update erases at the mouse position each frame
 * while held, and a release erases once more before the cleared share is checked. m_Cleared counts
 * each texel once, because only texels still opaque are cleared and counted.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A scratch card: while the pointer is held on image, the texels within brushScale of it become clear.
/// When a release leaves at least FinishRatio of the card cleared, pnl (the card's cover) is hidden and
/// m_OnDrawFinishFunc is called, once.
/// </summary>
public class UIEraserTexture : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    const float FinishRatio = 0.6f;

    public RawImage image;
    public int brushScale = 20;
    public LuaFunction m_OnDrawFinishFunc;
    public GameObject pnl;

    Texture2D m_Texture;
    Color32[] m_Pixels;
    int m_Cleared;
    bool m_Drawing;
    bool m_Finished;
    Camera m_EventCamera;

    void Start()
    {
        Texture source = image.texture;
        int width = source != null ? source.width : 256;
        int height = source != null ? source.height : 256;
        Texture2D readable = source as Texture2D;
        // Only a Texture2D source gives its pixels; any other card starts plain opaque grey, at
        // the source's size or 256 by 256 without one.
        m_Pixels = readable != null ? readable.GetPixels32() : new Color32[width * height];
        if (readable == null)
        {
            for (int i = 0; i < m_Pixels.Length; i++)
            {
                m_Pixels[i] = new Color32(128, 128, 128, 255);
            }
        }
        m_Texture = new Texture2D(width, height, TextureFormat.RGBA32, false);
        m_Texture.SetPixels32(m_Pixels);
        m_Texture.Apply();
        image.texture = m_Texture;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Once finished, m_Drawing stays false, so Erase and OnPointerUp do nothing after that.
        m_Drawing = !m_Finished;
        m_EventCamera = eventData.pressEventCamera;
        Erase(eventData.position);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (!m_Drawing)
        {
            return;
        }
        Erase(eventData.position);
        m_Drawing = false;
        // For a 256 by 256 card (65536 texels) this needs at least 39322 cleared texels, since
        // 65536 times 0.6 is 39321.6.
        if (m_Cleared >= m_Pixels.Length * FinishRatio)
        {
            m_Finished = true;
            if (pnl != null)
            {
                pnl.SetActive(false);
            }
            if (m_OnDrawFinishFunc != null)
            {
                m_OnDrawFinishFunc.Call();
            }
        }
    }

    void Update()
    {
        if (m_Drawing)
        {
            Erase(Input.mousePosition);
        }
    }

    void Erase(Vector2 screenPoint)
    {
        Vector2 local;
        if (m_Texture == null || !m_Drawing
            || !RectTransformUtility.ScreenPointToLocalPointInRectangle(image.rectTransform, screenPoint, m_EventCamera, out local))
        {
            return;
        }
        Rect r = image.rectTransform.rect;
        // For a rect 512 wide with xMin -256, local.x 0 gives (256 / 512) times 256, which is
        // texel column 128.
        int cx = (int)((local.x - r.xMin) / r.width * m_Texture.width);
        int cy = (int)((local.y - r.yMin) / r.height * m_Texture.height);
        for (int y = Mathf.Max(0, cy - brushScale); y <= Mathf.Min(m_Texture.height - 1, cy + brushScale); y++)
        {
            for (int x = Mathf.Max(0, cx - brushScale); x <= Mathf.Min(m_Texture.width - 1, cx + brushScale); x++)
            {
                int i = y * m_Texture.width + x;
                // The square loop is cut to a circle of radius brushScale texels.
                if ((x - cx) * (x - cx) + (y - cy) * (y - cy) <= brushScale * brushScale && m_Pixels[i].a != 0)
                {
                    m_Pixels[i].a = 0;
                    m_Cleared++;
                }
            }
        }
        m_Texture.SetPixels32(m_Pixels);
        m_Texture.Apply();
    }
}
