using UnityEngine;

[RequireComponent(typeof(Camera))]
[AddComponentMenu("")]
public class ImageEffectBase : MonoBehaviour
{
    /// <summary>
    /// Provides a shader property that is set in the inspector
    /// and a material instantiated from the shader
    /// </summary>
    public Shader shader;

    private Material m_Material;

    /// <summary>
    /// Disables the component when image effects or the shader are unsupported, so subclasses must
    /// not assume material exists.
    /// </summary>
    protected virtual void Start()
    {
        // Disable if we don't support image effects
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
            return;
        }

        // Disable the image effect if the shader can't
        // run on the users graphics card
        if (!shader || !shader.isSupported)
            enabled = false;
    }

    protected Material material
    {
        get
        {
            if (m_Material == null)
            {
                m_Material = new Material(shader);
                // The material is kept out of the scene and hierarchy, so it is never saved and
                // must be destroyed by hand.
                m_Material.hideFlags = HideFlags.HideAndDontSave;
            }
            return m_Material;
        }
    }

    protected virtual void OnDisable()
    {
        if (m_Material)
        {
            // Freed on disable. The getter creates a new one on next use.
            DestroyImmediate(m_Material);
        }
    }
}
