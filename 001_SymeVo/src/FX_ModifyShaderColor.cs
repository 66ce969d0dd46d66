/*
 * Applies curColor once at Start, to _TintColor when the material's shader has that property, or
 * otherwise to the material's main color.
 */
using UnityEngine;

/// <summary>
/// 动态更改shader颜色
/// </summary>
public class FX_ModifyShaderColor : MonoBehaviour
{
    public Color curColor;

    void Start()
    {
        Renderer render = gameObject.GetComponent<Renderer>();
        if (render == null)
        {
            return;
        }

        // Going through render.material edits this renderer's own material instance rather than
        // the shared asset.
        if (render.material.HasProperty("_TintColor"))
        {
            render.material.SetColor ("_TintColor", curColor);
        }
        else 
        {
            render.material.color = curColor;
        }
    }
}
