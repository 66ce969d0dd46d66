/*
 * Keeps the clip bounds of particle effects under a UI element in step with that element. Each
 * frame it reads a fill amount from the slider, or else from the image. Only when that amount or
 * the screen size has changed does it recompute the element's rectangle in canvas space. It then
 * writes that rectangle into each child particle renderer's shared material as _MinX, _MaxX, _MinY
 * and _MaxY. Start must run first: it caches the canvas, scaler and camera that Update reads,
 * taken from an object named UIManager, or UINavigation when that is absent.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaskEffect : Mask
{
    public Slider m_Slider = null;
    public Image m_Img = null;
    /// <summary>
    /// lastWidth and lastHeight start at zero, so the first Update on a non-zero screen always
    /// passes the change check and writes the bounds.
    /// </summary>
    private int lastWidth;
    private int lastHeight;
    private float m_fLastAmount = 1;
    private Canvas canvas;
    private CanvasScaler scaler;
    private Camera uiCamera;

    protected override void Start()
    {
        // When no image is assigned, the Image on this same object is used as the fill source.
        if(m_Img == null)
        {
            m_Img = GetComponent<Image>();
        }
        GameObject obj = GameObject.Find("UIManager");
        if (obj == null)
        {
            obj = GameObject.Find("UINavigation");
        }
        if (obj != null)
        {
            canvas = obj.GetComponent<Canvas>();
            scaler = obj.GetComponent<CanvasScaler>();
            uiCamera = obj.GetComponentInChildren<Camera>();
        }
    }

    void Update()
    {
        // Either source is enough to run; when both are set, the slider wins on the next step.
        if( m_Img == null && m_Slider == null )
        {
            return;
        }

        float curAmount = (null != m_Slider) ? m_Slider.value : m_Img.fillAmount;
        
        // This is an exact float comparison, so any change in fill amount or screen size triggers
        // a full recompute and material write.
        if (m_fLastAmount == curAmount && lastWidth == Screen.width && lastHeight == Screen.height)
        {
            return;
        }
       
        m_fLastAmount = curAmount;
        
        lastWidth = Screen.width;
        lastHeight = Screen.height;

        int rawWidth = 960;
        int rawHeight = 640;
        // Worked example: refScale = 960/640 = 1.5. On a 1920x1080 screen curScale ≈ 1.778, so
        // widthScale ≈ 0.844. A wider screen gives a smaller widthScale, and dividing by it later
        // widens the bounds.
        float refScale = (float)rawWidth / rawHeight;
        float curScale = (float)lastWidth / lastHeight;
        float widthScale = refScale / curScale; //当前UI 宽度比较小为分数  

        float refResWidthScale = 0; // 参考分辨率和原始分辨率比
        // For example, a referenceResolution.x of 1920 gives 1920/960 = 2, which later halves the
        // written bounds.
        refResWidthScale = (float)scaler.referenceResolution.x/rawWidth; 

        //计算UI像素点在Canvas的位置（考虑锚点问题）
        Vector2 pos;  
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, transform.position, canvas.GetComponent<Camera>(), out pos))
        {
            ParticleSystem[] ps = transform.GetComponentsInChildren<ParticleSystem>();
            RectTransform mt = transform as RectTransform;
            // The min corner is the rect offset from the pivot plus the canvas-local position,
            // shifted when scale is not 1. With width 200, pivot 0.5 and scale 1, the scale term
            // is 0 and _MinX = pos.x - 100.
            float _MinX = mt.rect.x + pos.x - (mt.localScale.x - 1) * mt.pivot.x * mt.rect.width;  //配置的时候需要考虑scale未1，不会出现误差
            float _MinY = mt.rect.y + pos.y - (mt.localScale.y - 1) * mt.pivot.y * mt.rect.height;
            // With an image source, the width is cut by the fill amount so the right edge follows
            // a horizontal fill. For example, width 200, scale 1 and fill 0.25 give _MaxX = _MinX
            // + 50. With a slider, the full width is used.
            float _MaxX = _MinX + (mt.rect.width * mt.localScale.x * (m_Slider!=null?1:m_fLastAmount));
            float _MaxY = _MinY + mt.rect.height * mt.localScale.y;
            float orthographicSize = uiCamera.orthographicSize / 3.2f;
            foreach (var it in ps)
            {
                Renderer r = it.GetComponent<Renderer>();
                // Only materials that expose all four properties are written; any other renderer
                // logs an error each time the bounds are recomputed.
                if(r&&r.sharedMaterial.HasProperty("_MinX") && r.sharedMaterial.HasProperty("_MaxX")  && r.sharedMaterial.HasProperty("_MinY")  && r.sharedMaterial.HasProperty("_MaxY"))
                {
                    // Each bound is divided by 100, widthScale and refResWidthScale, then
                    // multiplied by the camera size ratio. Because sharedMaterial is written,
                    // every renderer using the material sees the new values.
                    it.GetComponent<Renderer>().sharedMaterial.SetFloat("_MinX", _MinX/100/widthScale/refResWidthScale* orthographicSize ); //unity 单位为米，像素坐标/100得到unity米坐标
                    it.GetComponent<Renderer>().sharedMaterial.SetFloat("_MaxX", _MaxX/100/widthScale/refResWidthScale* orthographicSize );
                    it.GetComponent<Renderer>().sharedMaterial.SetFloat("_MinY", _MinY/100/widthScale/refResWidthScale* orthographicSize );
                    it.GetComponent<Renderer>().sharedMaterial.SetFloat("_MaxY", _MaxY/100/widthScale/refResWidthScale* orthographicSize );
                    it.GetComponent<Renderer>().sharedMaterial.renderQueue = 3001;
                }
                else
                {
                    Debug.LogError("UI Effect Should Use Correct Shader! Shader Need Contains _MinX, _MaxX, _MinY, _MaxY");
                }
            }
        }
    }
}
