/*
 * Swaps a UI Image's material for a flowing-light shader material and feeds it the effect settings
 * plus the sprite's position inside its texture. Awake reads an alpha texture from the normal
 * material, builds the effect material, then ResetSprite computes the sprite's texture rates and
 * pushes all values through SetShader. SetFlowLightEnable switches between the effect material and
 * the saved normal material. moveDir is read only when the material is created, so changing it
 * afterwards has no effect on an existing material.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// image 流光效果
/// </summary>
[RequireComponent(typeof(Image))]
public class SetFlowLightMatrial : MonoBehaviour
{

    [Header("normal material")]
    [SerializeField]
    private Material normalMat;

    [Header("流光颜色")]
    public Color col = Color.white;
    [Header("流光强度")]
    public float power = 1;
    [Header("平移速度")]
    public float speed = 5;
    [Range(0, 0.01f)]
    [Header("宽带的宽度")]
    public float largeWidth = 0.003f;//宽带的宽度  
    [Range(0, 0.01f)]
    [Header("窄带的宽度")]
    public float littleWidth = 0.002f;//窄带的宽度  
    [Range(0, 1f)]
    [Header("宽窄带之间距离")]
    public float length = 0.2f;//宽窄带之间距离  
    [Range(-1, 1f)]
    [Header("倾斜度")]
    public float gradient = 0.2f;//倾斜度  
    [Header("运动方向是否横向")]
    public bool moveDir = true;//是否横向运动  


    private float widthRate;  //原始图集的宽度  
    private float heightRate;  //原始图集的高度  
    private float xOffsetRate;  //离X轴的偏移值  
    private float yOffsetRate; //离Y轴的偏移值  

    /// <summary>
    /// 光效贴图
    /// </summary>
    private Image image;
    private Material mMaterial;
    Texture2D m_alphaTex;

    void Awake()
    {
        if (normalMat != null && normalMat.HasProperty("_MainTex_Alpha"))
        {
            Texture a = normalMat.GetTexture("_MainTex_Alpha");
            m_alphaTex = a as Texture2D;
        }

        // image and mMaterial share this guard with ResetSprite and SetFlowLightEnable, so the
        // effect material is built once and reused.
        if (image == null || mMaterial == null)
        {
            CreateMaterial();
        }
        ResetSprite();
    }
    void CreateMaterial()
    {
        image = GetComponent<Image>();
        if (moveDir)
        {
            // The horizontal or vertical shader variant is picked once here from moveDir.
            mMaterial = new Material(ShaderManager.Find("UI/Unlit/FlowlightX"));
        }
        else
        {
            mMaterial = new Material(ShaderManager.Find("UI/Unlit/FlowlightY"));
        }
        if (image != null)
        {
            if (normalMat == null)
            {
                // The Image's current material is kept before being replaced so that disabling the
                // effect can put it back.
                normalMat = image.material;
            }
            image.material = mMaterial;
        }
    }

    /// <summary>
    /// 重设图片
    /// </summary>
    public void ResetSprite()
    {
        if (image == null || mMaterial == null)
        {
            CreateMaterial();
        }
        if (image != null && image.sprite != null)
        {
            // Rates are fractions of the whole texture; a 128-pixel-wide sprite at xMin 256 in a
            // 512-pixel texture gives widthRate 0.25 and xOffsetRate 0.5.
            widthRate = image.sprite.textureRect.width * 1f / image.sprite.texture.width;
            heightRate = image.sprite.textureRect.height * 1f / image.sprite.texture.height;
            xOffsetRate = image.sprite.textureRect.xMin * 1f / image.sprite.texture.width;
            yOffsetRate = image.sprite.textureRect.yMin * 1f / image.sprite.texture.height;
            // The serialized fields are passed in, so inspector values reach the material here.
            SetShader(col, power, speed, largeWidth, littleWidth, length, gradient);
        }
    }

    public void SetFlowLightEnable(bool enable)
    {
        if (mMaterial != null && image.material.HasProperty("_MainTex_Alpha"))
        {
            Texture a = image.material.GetTexture("_MainTex_Alpha");
            m_alphaTex = a as Texture2D;
        }

        // ResetSprite creates the material if needed and pushes the current settings; the second
        // check returns when there is still no Image or material.
        if (image == null || mMaterial == null)
        {
            ResetSprite();
        }
        if (image == null || mMaterial == null)
        {
            return;
        }
        if (enable)
        {
            if (normalMat == null)
            {
                normalMat = image.material;
            }
            image.material = mMaterial;
        }
        else
        {
            image.material = normalMat;

        }
    }

    /// <summary>
    /// 设置shader流光材质的参数
    /// </summary>
    public void SetShader(Color col, float power, float speed, float largeWidth, float littleWidth, float length, float gradient)
    {
        // Calls made before a material exists are ignored rather than stored.
        if (image == null || mMaterial == null)
        {
            return;
        }
        mMaterial.SetColor("_FlowlightColor", col);
        mMaterial.SetFloat("_Power", power);
        mMaterial.SetFloat("_MoveSpeed", speed);
        mMaterial.SetFloat("_LargeWidth", largeWidth);
        mMaterial.SetFloat("_LittleWidth", littleWidth);
        mMaterial.SetFloat("_Lengthlitandlar", length);
        mMaterial.SetFloat("_Gradient", gradient);
        mMaterial.SetFloat("_WidthRate", widthRate);
        mMaterial.SetFloat("_HeightRate", heightRate);
        mMaterial.SetFloat("_XOffset", xOffsetRate);
        mMaterial.SetFloat("_YOffset", yOffsetRate);
        // The alpha texture is assigned only on Android and in the Windows editor.
        if (Application.platform == RuntimePlatform.Android ||
            Application.platform == RuntimePlatform.WindowsEditor)
        {
            mMaterial.SetTexture("_MainTexAlpha", m_alphaTex);
        }
    }

    public void SetFlowlightColor(Color _col)
    {
        // The field is updated even without a material, so the next ResetSprite applies this
        // color.
        col = _col;
        if (image == null || mMaterial == null)
        {
            return;
        }
        mMaterial.SetColor("_FlowlightColor", col);
    }
}
