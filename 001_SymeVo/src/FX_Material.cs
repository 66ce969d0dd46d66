using UnityEngine;

/// <summary>
/// 特效模块。特效材质模块，附在材质上，在update时渲染。
/// 
/// 除了继承原功能，增加：
/// 透明度随时间变化：
/// 仿照EdTexScroll，可以通过曲线改变材质透明度
/// </summary>
public class FX_Material : MonoBehaviour
{
    /// <summary>
    /// 变化的颜色
    /// </summary>
    public Color _TintColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);

    /// <summary>
    /// 透明度变化周期。
    /// </summary>
    public float life = 0.0f;
	
    /// <summary>
    /// 透明度随时间的变化趋势.
    /// </summary>
    public AnimationCurve alphaCurve = new AnimationCurve(new Keyframe(0, 1.0f), new Keyframe(2, 1.0f));

    /// <summary>
    /// UV 平铺。
    /// </summary>
    public Vector2 UVTile = new Vector2(1, 1);

    /// <summary>
    /// UV 移动速度。
    /// </summary>
    public Vector2 UVSpeed = new Vector2(0, 0);
	
    /// <summary>
    /// 贴图的偏移。
    /// </summary>
    private Vector2 UIOffset;

    /// <summary>
    /// 渲染器对象
    /// </summary>
    private Renderer myRender;

    /// <summary>
    /// 变换对象
    /// </summary>
    private Transform myTransform;

    /// <summary>
    /// 渲染参数
    /// </summary>
    MaterialPropertyBlock m_block;

    Vector4 m_blockVec;

    /// <summary>
    /// 开始时间
    /// </summary>
    private float m_startTime;

    void Start()
    {
        m_startTime = Time.time;
        m_block = new MaterialPropertyBlock();
        m_blockVec = new Vector4();
        // A life of zero or less keeps the object alive; otherwise it is destroyed after life
        // seconds.
        if (life > 0.0f)
        {
            //限制时间，直到透明度结束。
            GameObject.Destroy(gameObject, life);			
        }

        myRender = GetComponent<Renderer>();
        if (myRender == null || myRender.sharedMaterial == null)
        {
            // Without a renderer or shared material the component disables itself, so Update never
            // runs.
            enabled = false;
        }
        else
        {
            UIOffset = myRender.sharedMaterial.mainTextureOffset;
        }
    }
	
    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {
        if (myRender != null)
        {
            //计算透明度
            Color _c = _TintColor;
            // Evaluated on the time since Start. The default
            // curve is 1 everywhere.
            float _a = alphaCurve.Evaluate(Time.time - m_startTime);
            // Example: tint alpha 0.5 and curve value 0.4 give 0.2.
            _c.a = _TintColor.a * _a;


            // Read the current block first so properties other components set on this renderer are
            // kept.
            myRender.GetPropertyBlock(m_block);
            m_block.SetColor(ShaderPropertyMap._TintColor, _c);
            //纹理动画
            if (UVSpeed.x != 0 || UVSpeed.y != 0)
            {
                UIOffset.x += Time.deltaTime * UVSpeed.x;
                UIOffset.y += Time.deltaTime * UVSpeed.y;
                m_blockVec.x = UVTile.x;
                m_blockVec.y = UVTile.y;
                m_blockVec.z = UIOffset.x;
                m_blockVec.w = UIOffset.y;
                m_block.SetVector(ShaderPropertyMap._MainTex_ST, m_blockVec);
            }

            myRender.SetPropertyBlock(m_block);
        }
    }
}
