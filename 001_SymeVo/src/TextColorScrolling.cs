/*
 * Flashes a Text component through a table of colours at a fixed interval, then restores its
 * original colour. SetTxtColorScrolling stores the settings and schedules ScrollingTxt with
 * InvokeRepeating. Each tick shows the next colour, and once scrollingTime worth of ticks has
 * passed it restores the colour and cancels the repetition.
 */
using UnityEngine;

public class TextColorScrolling : MonoBehaviour
{
    UnityEngine.UI.Text scrollingTxt;

    #region 脚本的配置参数
    public float scrollingTime = 1L;
    float scrollingDelayTime;
    float scrollingPlayTime;
    public float scrollingDeltaTime = 0.1F;

    int scrollingColorNum;
    public Color[] scrollingColorTable = { Color.red, Color.blue };
    Color scrollingTxtColor;
    #endregion



    // Use this for initialization
    void Start () {
        // The colour found here is what the text shows between cycles and returns to at the end.
        scrollingTxt = gameObject.GetComponent<UnityEngine.UI.Text>();

        if (!(scrollingTxt == null))
        {
            scrollingTxtColor = scrollingTxt.color;
        }


        PlayTextColorScrolling();
	}
	
    public void PlayTextColorScrolling()
    {
        SetTxtColorScrolling(scrollingColorTable, scrollingTime, scrollingDeltaTime);
       
    }

    // 设置选取选中物体的渐变颜色
    public void SetTxtColorScrolling(Color[] curScrollingTable, float curScrollingTime, float curScrollingDelta)
    {
        scrollingColorTable = curScrollingTable;
        scrollingTime = curScrollingTime;
        scrollingDeltaTime = curScrollingDelta;
        // Each run starts from the first colour; the first tick comes after scrollingDelayTime,
        // which this class leaves at 0.
        scrollingColorNum = 0;

        if (scrollingTxt == null)
        {
            scrollingTxt = gameObject.GetComponent<UnityEngine.UI.Text>();

            if (!(scrollingTxt == null))
            {
                scrollingTxtColor = scrollingTxt.color;
            }
        }

        if (!(scrollingTxt == null))
        {
            InvokeRepeating("ScrollingTxt", scrollingDelayTime, curScrollingDelta);
        }
        else
        {
            Debug.LogError("当前物体身上没有Text组件");
        }

    }

    /// <summary>
    /// Replaces the table with a single colour, which later ticks use.
    /// </summary>
    public void SetColorTable(Color curColor) {
        scrollingColorTable = new Color[1] { curColor };
    }
    /// <summary>
    /// The index runs from 0 up to the table length, the extra step showing the original colour,
    /// then wraps. Example: with {red, blue}, delta 0.1 and time 1, ticks show red, blue, original,
    /// red and so on until the accumulated time reaches 1.
    /// </summary>
    public void ScrollingTxt()
    {
        if (scrollingPlayTime < scrollingTime)
        {
            scrollingPlayTime += scrollingDeltaTime;

            if (scrollingColorNum == scrollingColorTable.Length)
            {
                scrollingTxt.color = scrollingTxtColor;

            }
            else
            {
                scrollingTxt.color = scrollingColorTable[scrollingColorNum];
            }
           
        }
        else
        {
            scrollingTxt.color = scrollingTxtColor;
            
            scrollingPlayTime = 0L;
            // CancelInvoke with no argument cancels every pending Invoke on this behaviour, not
            // only ScrollingTxt.
            CancelInvoke();
        }

        if (scrollingColorNum < scrollingColorTable.Length)
        {
            scrollingColorNum++;
        }
        else
        {
            scrollingColorNum = 0;
        }
    }
}
