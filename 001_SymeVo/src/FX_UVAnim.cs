/*
 * Scrolls the main texture offset from UVOffsetStart toward UVOffsetEnd along UVMoveDir, scaled by
 * MoveSpeedCoef (which FX_SpeedChanger adjusts). Each step writes tiling and offset into
 * _MainTex_ST through a property block, so the shared material is left unchanged. The scroll stops
 * at the end point, or jumps back to the start when Loop is set. OnEnable restarts from the start
 * offset.
 */
using UnityEngine;

public class FX_UVAnim : MonoBehaviour
{
    public Vector2 UVOffsetStart;
    public Vector2 UVOffsetEnd;
    public Vector2 UVMoveDir;
    public bool Loop = false;

    public bool IgnoreTimeScale = false;
    public float MoveSpeedCoef = 1;
    private bool mFinished = false;

    /// <summary>
    /// Created only when a Renderer is found, so the null checks on it in OnEnable and Update also
    /// keep SetOffset from running without a renderer.
    /// </summary>
    MaterialPropertyBlock m_block;
    Vector4 m_blockVec;

    //缓存生成的属性
    private Vector2 oldOffset;
    private Vector2 newOffset;

    private Vector2 dotV1;
    private Vector2 dotV2;

    /// <summary>
    /// Read once from the material's _MainTex_ST in Start and written back with every offset, so
    /// the material's own tiling is kept.
    /// </summary>
    private Vector2 m_tiling;
    private Vector2 m_offset;

    private Renderer m_render;

    public void Start()
    {
        m_render = GetComponent<Renderer>();
        if (m_render != null)
        {
            if (m_render.sharedMaterial)
            {
                Vector4 _vec = m_render.sharedMaterial.GetVector(ShaderPropertyMap._MainTex_ST);
                m_tiling = new Vector2(_vec.x , _vec.y);
            }

            m_block = new MaterialPropertyBlock();
            m_blockVec = new Vector4();
            SetOffset(UVOffsetStart);
        }

        mFinished = false;
    }

    void OnEnable()
    {
        // On the first enable, OnEnable runs before Start and the block is still null, so only
        // re-enables reset the offset here.
        if (m_block != null)
        {
            SetOffset(UVOffsetStart);
        }

        mFinished = false;
    }

    private void SetOffset(Vector2 offset)
    {
        m_offset = offset;
        m_render.GetPropertyBlock(m_block);

        m_blockVec.x = m_tiling.x;
        m_blockVec.y = m_tiling.y;
        m_blockVec.z = m_offset.x;
        m_blockVec.w = m_offset.y;
        m_block.SetVector(ShaderPropertyMap._MainTex_ST, m_blockVec);

        m_render.SetPropertyBlock(m_block);
    }

    void Update()
    {
        if (m_block != null)
        {
            if (mFinished)
            {
                if (Loop)
                {
                    // With Loop set, the frame after reaching the end snaps back to the start, and
                    // scrolling resumes on the following frame.
                    SetOffset(UVOffsetStart);
                    mFinished = false;
                }
            }
            else
            {
                oldOffset = m_offset;

                newOffset.x = oldOffset.x + this.UVMoveDir.x * Time.deltaTime * MoveSpeedCoef;
                newOffset.y = oldOffset.y + this.UVMoveDir.y * Time.deltaTime * MoveSpeedCoef;

                dotV2.x = UVOffsetEnd.x - newOffset.x;
                dotV2.y = UVOffsetEnd.y - newOffset.y;

                dotV1.x = UVOffsetEnd.x - oldOffset.x;
                dotV1.y = UVOffsetEnd.y - oldOffset.y;

                //检测如果算出来的newUVOffset超出终点，就置为终点并结束
                if (Vector2.Dot(dotV1, dotV2) < 0)
                {
                    newOffset = UVOffsetEnd;
                    mFinished = true;
                }
                SetOffset(newOffset);
            }
        }
    }
}
