/*
 * Cycles a Text component's string through a table at a fixed interval, then restores the text it
 * had when started. It works like TextColorScrolling but for strings, and it does nothing until
 * PlayTextScrolling or SetTxtScrolling is called.
 */
using UnityEngine;

public class TextScrollingTxt : MonoBehaviour
{
    UnityEngine.UI.Text scrollingTxt;

    string scrollingTxtString;

    #region 滚动字符脚本参数
    public float scrollingTime = 1L;       //滚动跳动的时间
    float scrollingDelayTime;        //滚动的延迟时间
    float scrollingPlayTime;         //滚动停顿时间
    public float scrollingDeltaTime = 0.1F;  //每帧时间

    int scrollingColorNum;              //字符渐变到某个数目

    public string[] scrollingStringTable = new string[0];
    
    
    #endregion



    void Start()
    {
    }

    public void PlayTextScrolling()
    {
        SetTxtScrolling(scrollingStringTable, scrollingTime, scrollingDeltaTime);
     
}

    /// <summary>
    /// The current text is captured here as the string shown between cycles and restored at the
    /// end. Unlike the colour version, the index is not reset, so a new run continues from where
    /// the last one stopped.
    /// </summary>
    public void SetTxtScrolling(string[] curScrollingTable, float curScrollingTime, float curScrollingDelta)
    {
        scrollingStringTable = curScrollingTable;
        scrollingTime = curScrollingTime;
        scrollingDeltaTime = curScrollingDelta;

      

        if (!(gameObject.GetComponent<UnityEngine.UI.Text>() == null))
        {

            scrollingTxt = gameObject.GetComponent<UnityEngine.UI.Text>();

            scrollingTxtString = scrollingTxt.text;



            InvokeRepeating("ScrollingTxt", scrollingDelayTime, curScrollingDelta);
        }
        else
        {
            Debug.LogError("当前物体身上没有Text组件");
        }

    }

    public void SetStringTable(string curString)
    {
        scrollingStringTable = new string[1] { curString };
    }

    /// <summary>
    /// With a table of two strings, ticks show the first, the second, the captured text, then the
    /// first again, until scrollingTime has built up in steps of scrollingDeltaTime.
    /// </summary>
    public void ScrollingTxt()
    {
        if (scrollingPlayTime < scrollingTime)
        {
            scrollingPlayTime += scrollingDeltaTime;

            if (scrollingColorNum == scrollingStringTable.Length)
            {
                scrollingTxt.text =  scrollingTxtString;
            }
            else
            {
                scrollingTxt.text = scrollingStringTable[scrollingColorNum];
            }

        }
        else
        {
            scrollingTxt.text = scrollingTxtString;
            
            // The accumulated time is reset before cancelling, so the next run plays for the full
            // scrollingTime.
            scrollingPlayTime = 0L;
            CancelInvoke();
        }

        if (scrollingColorNum < scrollingStringTable.Length)
        {
            scrollingColorNum++;
        }
        else
        {
            scrollingColorNum = 0;
        }
    }
}
