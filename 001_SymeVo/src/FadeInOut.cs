using UnityEngine;

/// <summary>
/// Fades a property of the renderer's material: from InFromAlpha to InToAlpha over FadeInTime seconds, holds for
/// KeepTime, then from OutFromAlpha to OutToAlpha over FadeOutTime (alphas on a 0 to 255 scale). ProName is the
/// property; ProType "Float" writes it as a float of 0 to 1, anything else as the alpha of a colour. With a
/// LoopDelta above 0 the fade starts again that many seconds after it ends.
/// </summary>
public class FadeInOut : MonoBehaviour
{
    public float FadeInTime;
    public float FadeOutTime;
    public float KeepTime;
    public string ProName = "_TintColor";
    public string ProType = "Color";
    public int InFromAlpha;
    public int InToAlpha = 255;
    public int OutFromAlpha = 255;
    public int OutToAlpha;
    public float mStartFadeTime;
    public float LoopDelta;

    Material m_Material;

    void OnEnable()
    {
        mStartFadeTime = Time.time;
    }

    void Start()
    {
        Renderer r = GetComponent<Renderer>();
        if (r != null)
        {
            m_Material = r.material;
            Apply(InFromAlpha);
        }
    }

    void Update()
    {
        if (m_Material == null)
        {
            return;
        }
        float t = Time.time - mStartFadeTime;
        if (t < 0f)
        {
            return;
        }
        float alpha;
        if (t < FadeInTime)
        {
            alpha = Mathf.Lerp(InFromAlpha, InToAlpha, t / FadeInTime);
        }
        else if (t < FadeInTime + KeepTime)
        {
            alpha = InToAlpha;
        }
        else if (t < FadeInTime + KeepTime + FadeOutTime)
        {
            alpha = Mathf.Lerp(OutFromAlpha, OutToAlpha, (t - FadeInTime - KeepTime) / FadeOutTime);
        }
        else
        {
            alpha = OutToAlpha;
            if (LoopDelta > 0f)
            {
                mStartFadeTime = Time.time + LoopDelta;
            }
        }
        Apply(alpha);
    }

    void Apply(float alpha)
    {
        if (ProType == "Float")
        {
            m_Material.SetFloat(ProName, alpha / 255f);
        }
        else
        {
            Color c = m_Material.GetColor(ProName);
            c.a = alpha / 255f;
            m_Material.SetColor(ProName, c);
        }
    }
}
