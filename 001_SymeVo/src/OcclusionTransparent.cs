/*
 * Fades a building's materials to partial transparency, or hides it, while the trigger named
 * "PlayerViewCollider" overlaps this object's BoxCollider, and fades it back after the trigger
 * leaves. On first contact Init takes the renderer's own material instances and records their tint
 * colour, cutoff and original shader. Entry swaps in a transparent shader, or on Low LOD disables
 * the renderer a frame later. The UpdateTransparent coroutine then moves alpha by Time.deltaTime
 * each frame and, one second after exit, restores the shaders and ends.
 */
using UnityEngine;
using System.Collections;
using UGAME;

/// 原理是当场景摄像机跟角色之间有障碍物时,用射线检测发生碰撞的周围多个建筑物,调整到半透明状态  
/// 当摄像机视觉范围内没有障碍物时,将所有半透明的建筑物还原  

[RequireComponent(typeof(BoxCollider))]
public class OcclusionTransparent : MonoBehaviour
{
    // Whether to produce the mask effect, true: when the main body break line of sight, the building completely disappear; false: when the main body line of sight broken, the building completely transparent, but the location of still exists, can produce occlusion effect to other objective  
    public bool occlusionToHide = false;

    private BoxCollider boxCollider;

    private Shader[] oldShaders;

    private Shader transparentShader;

    private bool isTransparent = false;

    private Color[] colors;

    private float[] cutoff;

    private Material[] materials;

    private float timeCount = 0;

    private bool isCoroutine;

    int cutoffID;

    int tintColorID;

    private Renderer render;

    private bool inited;

	private float transparence = 0.3f;
    /// <summary>
    /// Property IDs are cached once. Without a renderer Start returns early, leaving the shader
    /// lookup and collider setup undone.
    /// </summary>
    private void Start()
    {
        cutoffID = Shader.PropertyToID("_Cutoff");
        tintColorID = Shader.PropertyToID("_TintColor");
        render = GetComponent<Renderer>();
        if (render == null)
        {
            Debug.LogError("Renderer must't null");
            return;
        }
        if (transparentShader == null)
        {
            transparentShader = ShaderManager.Find("Mu/Transparent/Diffuse");
        }
        InitBoxCollider();
    }

    /// <summary>
    /// 处理boxcollider
    /// </summary>
    public void InitBoxCollider()
    {
        if (boxCollider == null)
        {
            boxCollider = GetComponent<BoxCollider>();
            if (boxCollider == null)
            {
                boxCollider = gameObject.AddComponent<BoxCollider>();
            }
        }
        var size = boxCollider.size;
        // If any world-space axis is negative, each size component takes the sign of its
        // lossyScale so the product is positive: size.x 2 with scale.x -1 becomes -2. The local
        // size still holds the old values, but sign does not change the magnitude checked below.
        if (size.x*transform.lossyScale.x < 0 || size.y*transform.lossyScale.y < 0 || size.z*transform.lossyScale.z < 0)
        {
            boxCollider.size = new Vector3(Mathf.Abs(size.x) * Mathf.Sign(transform.lossyScale.x),
                Mathf.Abs(size.y) * Mathf.Sign(transform.lossyScale.y),
                Mathf.Abs(size.z) * Mathf.Sign(transform.lossyScale.z));
        }
        // Example: a size of (7,7,7) at unit scale has a diagonal of about 12.1, so hide mode is
        // forced. A size of (6,6,6) gives about 10.4 and keeps the fade.
        size = Vector3.Scale(size, transform.lossyScale);
        
        if (size.magnitude > 10.7f)//半径大于5.35时就会超时出现赋值转换，直接让他直接隐藏
        {
            occlusionToHide = true;
        }
    }

    /// <summary>
    /// Materials without _TintColor keep a zero colour, and those without _Cutoff keep a cutoff of
    /// 0, which the fade then clamps to.
    /// </summary>
    private void Init()
    {
        materials = render.materials;
        colors = new Color[materials.Length];
        cutoff = new float[materials.Length];
        oldShaders = new Shader[materials.Length];
        for (int i = 0; i < materials.Length; i++)
        {
            Material material = materials[i];
            if (material.HasProperty(tintColorID))
            {
                colors[i] = material.GetColor(tintColorID);
            }
            if (material.HasProperty(cutoffID))
            {
                cutoff[i] = material.GetFloat(cutoffID);
                material.EnableKeyword("_ALPHATEST_ON");
                material.SetFloat(cutoffID, cutoff[i]);
            }
            if (oldShaders[i] == null)
            {
                oldShaders[i] = material.shader;
            }
        }
    }

    /// <summary>
    /// Alpha falls by 1 per second to a floor of 0 in hide mode or 0.3 otherwise, so 1→0.3 takes
    /// 0.7 s. In hide mode the renderer turns off once one second has passed since entry.
    /// </summary>
    public IEnumerator UpdateTransparent()
    {
        if (occlusionToHide)
        {
            transparence = 0f;
        }
        else
        {
            transparence = 0.3f;
        }

        // OnTriggerEnter checks this flag so only one fade coroutine runs at a time. A new entry
        // just flips isTransparent inside the running loop.
        isCoroutine = true;

        while (true)
        {
            if (isTransparent)
            {
                for (int i = 0; i < materials.Length; i++)
                {
                    colors[i].a = Mathf.Max(transparence, colors[i].a - Time.deltaTime);
                    materials[i].SetColor(tintColorID, colors[i]);
                    materials[i].SetFloat(cutoffID, Mathf.Min(colors[i].a, cutoff[i]));
                }
                if (occlusionToHide && timeCount > 1)
                {
                    render.enabled = false;
                }
            }
            else
            {
                if (occlusionToHide && !render.enabled)
                {
                    render.enabled = true;
                }
                for (int i = 0; i < materials.Length; i++)
                {
                    colors[i].a = Mathf.Min(1, colors[i].a + Time.deltaTime);
                    materials[i].SetColor(tintColorID, colors[i]);
                    materials[i].SetFloat(cutoffID, Mathf.Min(colors[i].a, cutoff[i]));
                }
                // Alpha reaches 1 from 0.3 within 0.7 s, so after one second since exit the fade
                // is complete and the original shaders are safe to put back.
                if (timeCount > 1)
                {
                    render.enabled = true;
                    for (int i = 0; i < materials.Length; i++)
                    {
                        render.materials[i].shader = oldShaders[i];
                    }
                    isCoroutine = false;
                    break;
                }
            }
            timeCount += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        // Only the trigger created by OcclusionTransparentPlayer is matched, by its name.
        if (collider.gameObject.name == "PlayerViewCollider")
        {
            if (!inited)
            {
                Init();
                inited = true;
            }
            if (materials == null)
                return;

            // On Low LOD the shader swap is skipped and the renderer is disabled one frame later.
            // The coroutine is started by name so an earlier pending one can be stopped first.
            if (LODManager.GetInstance().Level != LODManager.LODLevel.Low)
            {
                for (int i = 0; i < materials.Length; i++)
                {
                    Material material = materials[i];
                    material.shader = transparentShader;
                    if (material.HasProperty(cutoffID))
                    {
                        material.EnableKeyword("_ALPHATEST_ON");
                    }
                }
            }
            else
            {
                
                var render = GetComponent<Renderer>();
                if (render != null)
                {
                    StopCoroutine("LaterDisableRenderer");
                    StartCoroutine("LaterDisableRenderer", render);
                }
            }
            // Resetting the timer makes the one-second delays count from the latest enter or exit.
            timeCount = 0f;
            isTransparent = true;

            if (!isCoroutine)
            {
                StartCoroutine(UpdateTransparent());
            }
        }
    }

    /// <summary>
    /// Disables the renderer only if the object is still marked transparent after the one-frame
    /// wait.
    /// </summary>
    IEnumerator LaterDisableRenderer(Renderer renderer)
    {
        yield return null;
        if (isTransparent && renderer && renderer.enabled)
        {
            renderer.enabled = false;
        }
    }

    /// <summary>
    /// Exit only flips the state. The running coroutine does the fade back and the shader restore.
    /// </summary>
    void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.name == "PlayerViewCollider")
        {
            timeCount = 0f;
            isTransparent = false;
        }
    }

    /// <summary>
    /// The materials came from render.materials, which creates per-renderer copies, so they are
    /// destroyed here with the object.
    /// </summary>
    void OnDestroy()
    {
        if (materials != null)
        {
            foreach (Material material in materials)
            {
                Destroy(material);
            }
        }
        
    }
}
