/*
 * Scales an effect hierarchy by a factor relative to the last factor applied. It covers the root
 * transform (optionally), the transforms of child particle systems in Shape scaling mode, and the
 * line widths of child LineRenderers. Do attaches the component when needed and routes every
 * change through ChangeScale. OnDisable returns everything to factor 1.
 */
using UnityEngine;

/// <summary>
/// 缩放节点
/// </summary>
public class FX_ScaleChanger : MonoBehaviour
{
    void OnDisable()
    {
        // Rescaling to 1 divides out the previous factor, for example a ratio of 1/2 after scale
        // 2, which restores the sizes the hierarchy had before the first change.
        ChangeScale(1.0f);
    }
	
    public static void Do(GameObject host, float scale)
    {
        Do(host, scale, true);
    }

    /// <param name="host">目标物体</param>
    /// <param name="scale">缩放比例</param>
    /// <param name="containsRoot">顶层物体是否需要缩放</param>
    public static void Do(GameObject host, float scale, bool containsRoot)
    {
        // Zero is rejected because it would be stored in oldscale and become the divisor of the
        // next ratio.
        if (host == null || float.IsNaN(scale) || scale == 0)
        {
            return;
        }

        FX_ScaleChanger scaleChangerCom = host.GetComponent<FX_ScaleChanger>();

        if (scaleChangerCom != null)
        {		
            scaleChangerCom._containsRoot = containsRoot;
            scaleChangerCom.ChangeScale(scale);
        }
        else
        {
            scaleChangerCom = host.AddComponent<FX_ScaleChanger>();
            scaleChangerCom._containsRoot = containsRoot;
            scaleChangerCom.ChangeScale(scale);
        }
    }
	
    /// <summary>
    /// 顶层物体是否需要缩放
    /// </summary>
    private bool _containsRoot;

    /// <summary>
    /// 当前缩放比例
    /// </summary>
    public float scale = 1;

    /// <summary>
    /// 老缩放比例
    /// </summary>
    private float oldscale = 1;

    /// <summary>
    /// 原来的缩放值
    /// </summary>
    private Vector3 oldLocalScale = Vector3.zero;

    /// <summary>
    /// 调整缩放大小
    /// </summary>
    private void ChangeScale(float scale)
    {
        this.scale = scale;

        // Changes are relative. Going from 2 to 3 gives a ratio of 1.5, so sizes already doubled
        // end up at three times their starting value.
        float scaleOffset = scale / oldscale;

        if (_containsRoot)
        {
            // The first call scales the current localScale. Later calls start from the scale
            // recorded after the previous change, so any outside edit to localScale in between is
            // replaced.
            if (oldLocalScale == Vector3.zero)
            {
                transform.localScale *= scaleOffset;
            }
            else
            {
                transform.localScale = oldLocalScale * scaleOffset;
            }
        }

        ParticleSystem[] particleSystemArr = GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem particle in particleSystemArr)
        {
            // Child systems in Shape mode take their size from their own transform, so that
            // transform is scaled. The root is skipped because _containsRoot decides whether it
            // scales.
            if (particle.main.scalingMode == ParticleSystemScalingMode.Shape 
                && particle.transform != transform)
            {
                particle.transform.localScale *= scaleOffset;
            }
        }

        LineRenderer[] lineRendererArr = GetComponentsInChildren<LineRenderer>(true);
        foreach (LineRenderer lineRenderer in lineRendererArr)
        {
            // Widths are multiplied by the same ratio, so they stay proportional to the effect's
            // size.
            lineRenderer.startWidth *= scaleOffset;
            lineRenderer.endWidth *= scaleOffset;
        }
	
        oldscale = scale;
        if (_containsRoot)
        {
            oldLocalScale = transform.localScale;
        }
    }
}
