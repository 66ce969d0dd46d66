/*
 * Plays a Row × Col sprite-sheet flipbook by writing frame size and offset into _MainTex_ST
 * through a property block. One pass takes TotalTime. After the last cell, the component either
 * waits OverTime and starts again or disables itself, depending on Cycles. OnEnable resets the
 * playback state.
 */
using UnityEngine;

public class FX_UVAnimFrames : MonoBehaviour
{
    public int Row;
    public int Col;

    public float TotalTime;
    public float OverTime;
    public int Cycles;

    private float curTime;
    private int curXOffset = 0;
    private int curYOffset = 0;
    private int TexCount = 0;
    private bool isEnd = false;

    private float curEndTime = 0;
    private int curCycle = 0;
    private Renderer mRenderer;
    private MaterialPropertyBlock m_block;

    void Start()
    {
        mRenderer = gameObject.GetComponent<Renderer>();
        if (mRenderer == null)
        {
            enabled = false;
            return;
        }
        // The first OnEnable runs before Start, while mRenderer is still null, so Reset returns
        // early there. The Reset call here does the first real setup.
        TexCount = Row * Col;
        Reset();
    }

    void OnEnable()
    {
       Reset();
    }

    void Update()
    {
        if (isEnd)
        {
            curEndTime += Time.deltaTime;
            // Between passes the last frame stays on screen for OverTime seconds, because the
            // property block is not rewritten while waiting.
            if (curEndTime < OverTime)
            {
                return;
            }
            isEnd = false;
            curEndTime = 0;
        }

        curTime = curTime + Time.deltaTime;

        float fcurr = curTime % TotalTime;
        float stepTime = TotalTime / TexCount;

        // With Row 2, Col 4 and TotalTime 2, stepTime is 0.25. At curTime 1.3 the step is 5, which
        // gives rown 1 and localn 1.
        int iCurStep = (int)(fcurr / stepTime);
        int rown = iCurStep / Col;
        int localn = iCurStep % Col;

        if (m_block == null)
        {
            m_block = new MaterialPropertyBlock();
        }
        mRenderer.GetPropertyBlock(m_block);
        // Rows are counted from the top while UV y grows upward, hence Row − 1 − rown. For the
        // example above, the offset is (0.25, 0).
        m_block.SetVector(ShaderPropertyMap._MainTex_ST, new Vector4 (1.0f / Col, 1.0f / Row,  localn * 1.0f / Col, (Row - 1 - rown) * 1.0f/Row));
        mRenderer.SetPropertyBlock(m_block);

        // Reaching the bottom-right cell ends a pass.
        if (rown == Row - 1 && localn == Col - 1)
        {
            if (isContinue())
            {
                OnEnd();
            }
            else
            {
                enabled = false;
            }
        }
    }

    private void Reset()
    {
        if (mRenderer == null)
        {
            return;
        }

        curTime = 0;
        curEndTime = 0;
        curCycle = Cycles;

        isEnd = false;
        curXOffset = 0;
        curYOffset = 0;

        if (m_block == null)
        {
            m_block = new MaterialPropertyBlock();
        }

        mRenderer.GetPropertyBlock(m_block);
        m_block.SetVector(ShaderPropertyMap._MainTex_ST, new Vector4(1.0f / Col, 1.0f / Row, curXOffset * 1.0f / TexCount, curYOffset * 1.0f / TexCount));
        mRenderer.SetPropertyBlock(m_block);
    }

    private bool isContinue()
    {
        // Cycles 0 repeats forever.
        if (Cycles == 0)
        {
            return true;
        }
        // This is checked before OnEnd decrements it. With Cycles 1, the first pass continues
        // (curCycle 1 → 0), and the end of the second pass disables the component.
        return curCycle > 0;
    }

    private void OnEnd()
    {
        curCycle--;
        // Zeroing curTime makes the next pass start again at cell 0 once the OverTime wait is
        // over.
        curTime = 0;
        isEnd = true;
    }
}
