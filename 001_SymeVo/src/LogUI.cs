/*
 * Drives an in-game log viewer that shows either a merged, filterable log read from WriterLog or
 * one list picked by a type tab or the user-log tab, drawn through a recycled pool of 22 text
 * rows. Each toggle handler replaces mLogStr and sets logPage, then ShowLog configures
 * mGridAndLoop, which calls OnInitializeItemCallBack for each visible row. logPage picks the
 * colouring: 0 colours each line by its prefix, while 1 to 4 use one colour for the whole list.
 * Init, run from Awake, must finish before any handler fires, since the handlers rely on the
 * pooled rows and listeners it sets up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LogUI : MonoBehaviour
{
    public Text mConentText;
    public Text mPageText;       

    public Toggle mBtnMuLog;
    public GameObject mLogTypeObject;
    public Toggle mToggle1;
    public Toggle mToggle2;
    public Toggle mToggle3;    

    public Toggle mBtnLog;
    public Toggle mBtnWarn;
    public Toggle mBtnError;
    public Toggle mBtnUserLog;

    public Button mBtnClose;

    public Button mFont1;
    public Button mFont2;

    public Slider mSlider;

    public ScrollRect mScrollRect;

    /// <summary>
    /// Row labels filled by CreateLoopItem; mLoopCount must not exceed this array's length or the
    /// number of EmptyGO slots under mGridAndLoop.
    /// </summary>
    private Text[] mShowItems = new Text[22];
    private int mLoopCount = 22;

    public int OnePageCount = 0;
    public UniOutLog mUniOutLog;

    /// <summary>
    /// Set by the latest Awake, so GetInstance returns the most recently woken LogUI, or null
    /// before any has woken.
    /// </summary>
    static LogUI instance;
    /// <summary>
    /// The list currently on screen; it stays null until the merged view or a tab has loaded one.
    /// </summary>
    private List<string> mLogStr;

    /// <summary>
    /// 0 is the merged view, 1 log, 2 warning, 3 error and 4 user log; GetColor and
    /// OnInitializeItemCallBack both read it.
    /// </summary>
    private int logPage = 0;

    public GridAndLoop mGridAndLoop;
    public ScrollRect mLoopScrollRect;
    public GameObject m_TemplateItem;

    void Awake()
    {
        instance = this;
        Init();
    }

    public static LogUI GetInstance()
    {
        return instance;
    }

    void Start()
    {
    }

    void OnEnable()
    {
    }

    public void Show()
    {
        this.gameObject.SetActive(true);
    }

    public void Init()
    {
        mBtnMuLog.onValueChanged.AddListener(this.ClickMuLog);
        mBtnLog.onValueChanged.AddListener(this.ClickLog);
        mBtnWarn.onValueChanged.AddListener(this.ClickWarn);
        mBtnError.onValueChanged.AddListener(this.ClickError);
        mBtnUserLog.onValueChanged.AddListener(this.ClickUserLog);

        mToggle1.onValueChanged.AddListener(this.ClickRefeshMuLog);
        mToggle2.onValueChanged.AddListener(this.ClickRefeshMuLog);
        mToggle3.onValueChanged.AddListener(this.ClickRefeshMuLog);

        mBtnClose.onClick.AddListener(()=>
        {
            this.gameObject.SetActive(false);
        });

        mFont1.onClick.AddListener(CilckFontAdd);
        mFont2.onClick.AddListener(CilckFontDec);

        mSlider.onValueChanged.AddListener(SliderValueChanged);

        mPageText.text = string.Empty;

        mGridAndLoop.ForceStart = -1;
        CreateLoopItem();
        // A Toggle only raises onValueChanged on a real change, so setting false and then true
        // forces ClickMuLog(true) to run and fill the merged view at start, even if the toggle was
        // already on.
        mBtnMuLog.isOn = false;
        mBtnMuLog.isOn = true;

        SceneManager.sceneLoaded += SceneManager_sceneLoaded;
        SceneManager.activeSceneChanged += SceneManager_activeSceneChanged;
        SceneManager.sceneUnloaded += SceneManager_sceneUnloaded;
    }

    /// <summary>
    /// On a scene load, an unload or an active-scene change, a showing panel is switched off and on
    /// again so its OnDisable and OnEnable callbacks run; a hidden panel is left alone.
    /// </summary>
    private void SceneManager_sceneLoaded(Scene arg0, LoadSceneMode arg1)
    {
        if (this.gameObject.activeSelf==true)
        {
            this.gameObject.SetActive(false);
            this.gameObject.SetActive(true);
        }
    }

    private void SceneManager_activeSceneChanged(Scene arg0, Scene arg1)
    {
        if (this.gameObject.activeSelf == true)
        {
            this.gameObject.SetActive(false);
            this.gameObject.SetActive(true);
        }
    }

    private void SceneManager_sceneUnloaded(Scene arg0)
    {
        if (this.gameObject.activeSelf == true)
        {
            this.gameObject.SetActive(false);
            this.gameObject.SetActive(true);
        }
    }

    private void CilckToEnd()
    {
        // Guards the Count - 1 below, which would be -1 on an empty list.
        if (mLogStr.Count <= 0)
        {
            return;
        }
        mGridAndLoop.TriggerUpdateItem(mLogStr.Count - 1);
    }

    void CilckFontAdd()
    {
        // Every row takes the first row's size plus 5, capped at 40: 14 becomes 19 and 38 becomes
        // 40.
        int curSize = mShowItems[0].fontSize;
        for (int i = 0; i < mShowItems.Length; ++i)
        {
            mShowItems[i].fontSize = Mathf.Min(40, curSize + 5);
        }
    }
    void CilckFontDec()
    {
        // Every row takes the first row's size minus 5, with a floor of 10: 19 becomes 14 and 12
        // becomes 10.
        int curSize = mShowItems[0].fontSize;
        for (int i = 0; i < mShowItems.Length; ++i)
        {
            mShowItems[i].fontSize = Mathf.Max(10, curSize - 5);
        }
    }

    void CreateLoopItem()
    {
        for (int i = 0; i < mLoopCount; ++i)
        {
            // Each clone is made from the template and then moved under EmptyGO1..EmptyGO22 by
            // 1-based name; worldPositionStays is false, so the clone takes the slot's space at
            // zero offset.
            var go_Item = GameObject.Instantiate(this.m_TemplateItem,this.m_TemplateItem.transform.parent);
            var parent = this.mGridAndLoop.transform.Find("EmptyGO" + (i + 1));
            go_Item.name = this.m_TemplateItem.name + i;
            go_Item.transform.SetParent(parent, false);
            go_Item.transform.localPosition = Vector3.zero;
            go_Item.transform.localScale = Vector3.one;
            go_Item.SetActive(true);
            // Each clone must have a child named Text with a Text component, or this line throws.
            Text item_Text = go_Item.transform.Find("Text").GetComponent<Text>();
            item_Text.text = string.Empty;
            mShowItems[i] = item_Text;
        }
    }

    private void SliderValueChanged(float value)
    {
        // CancelInvoke drops every pending Invoke on this component, so each slider move pushes
        // the call back and ShowMuLog runs once, 0.6 s after the last move.
        this.CancelInvoke();
        this.Invoke("ShowMuLog", 0.6f);
    }

    private void ClickRefeshMuLog(bool isOn)
    {
        // Any filter toggle, switched on or off, rebuilds the merged view from scratch using the
        // current three filter states.
        this.ClickMuLog(true);
    }

    private void ClickMuLog(bool isOn)
    {
        if(this.mLogTypeObject!=null)
        {
            // The filter panel is visible only while the merged tab is on.
            this.mLogTypeObject.SetActive(isOn);
        }
        if (isOn)
        {
            // Created on first use; later reloads clear and refill whatever list mLogStr refers to
            // at that moment.
            if (mLogStr == null)
            {
                mLogStr = new List<string>();
            }
            mLogStr.Clear();

            List<string> list = WriterLog.ReadLog();
            bool isLog = this.mToggle1.isOn;
            bool isWarn = this.mToggle2.isOn;
            bool isErr = this.mToggle3.isOn;

            string str;
            // logType carries over between iterations, so a line with none of the known prefixes
            // takes the type of the line before it, or Log if it is the first line.
            LogType logType = LogType.Log;
            for (int i = 0; i < list.Count; ++i)
            {
                str = list[i];
                if (str.StartsWith("Log"))
                {
                    logType = LogType.Log;
                }
                else if (str.StartsWith("Warn") || str.StartsWith("Exception"))
                {
                    // Exception lines are filtered with warnings and Assert lines with errors.
                    logType = LogType.Warning;
                }
                else if (str.StartsWith("Error") || str.StartsWith("Assert"))
                {
                    logType = LogType.Error;
                }

                // A line is kept only when the toggle for its type is on; with all three off the
                // merged list is empty and ShowData hides the scroll view.
                if (logType == LogType.Log && isLog != false)
                {
                    mLogStr.Add(str);
                }
                else if (logType == LogType.Warning && isWarn != false)
                {
                    mLogStr.Add(str);
                }
                else if (logType == LogType.Error)
                {
                    if (isErr)
                    {
                        mLogStr.Add(str);
                    }
                }
            }

            logPage = 0;
            ShowLog();
        }
    }

    void ClickLog(bool isOn)
    {
        if (mUniOutLog == null)
        {
            return;
        }
        if (isOn)
        {
            // The type tabs show the list UniOutLog keeps for that type and do nothing when no
            // UniOutLog is assigned; ClickUserLog reads Debugger.GetUserLog and does not depend on
            // mUniOutLog.
            mLogStr = mUniOutLog.GetLogType(LogType.Log);
            logPage = 1;
            ShowLog();
        }
    }

    void ClickWarn(bool isOn)
    {
        if (mUniOutLog == null)
        {
            return;
        }
        if (isOn)
        {
            mLogStr = mUniOutLog.GetLogType(LogType.Warning);
            logPage = 2;
            ShowLog();
        }
    }

    void ClickError(bool isOn)
    {
        if (mUniOutLog == null)
        {
            return;
        }
        if (isOn)
        {
            mLogStr = mUniOutLog.GetLogType(LogType.Error);
            logPage = 3;
            ShowLog();
        }
    }

    void ClickUserLog(bool isOn)
    {
        if (isOn)
        {
            mLogStr = Debugger.GetUserLog();
            logPage = 4;

            ShowLog();
        }
    }

    public void OnInitializeItemCallBack(GameObject item,int wrapIndex,int realIndex)
    {
        // Starts from the page colour; only the merged view (logPage 0) overrides it per line.
        Color color;
        color = GetColor();

        if (realIndex<mLogStr.Count && wrapIndex< mShowItems.Length)
        {
            // Rows count from the end of the list, so the newest entry is on top: with 5 entries,
            // realIndex 0 shows index 4 and realIndex 4 shows index 0.
            int index = mLogStr.Count - realIndex - 1;
            if (index < 0 || index >= mLogStr.Count)
            {
                return;
            }
            string str = mLogStr[index];

            if (this.logPage == 0)
            {
                // Prefixes get the same colours GetColor gives their type tabs, so a line looks
                // the same in either view; a line with no known prefix keeps the page colour,
                // which is white for logPage 0.
                if (str.StartsWith("Error") || str.StartsWith("Assert"))
                {
                    color = new Color(255, 0, 255);
                }
                else if (str.StartsWith("Warn") || str.StartsWith("Exception"))
                {
                    color = new Color(255, 255, 0);
                }
                else if (str.StartsWith("Log"))
                {
                    color = new Color(0, 255, 255);
                }
            }
            var item_text = this.mShowItems[wrapIndex];
            // The shown text is prefixed with the entry's index in mLogStr.
            item_text.text = index + " " + str;
            item_text.color = color;
        }else
        {
            // A slot past the end of the list, or beyond the 22 pooled labels, is hidden instead
            // of filled.
            item.SetActive(false);
        }
    }

    private void ShowData()
    {
        if (mLogStr.Count > 0)
        {
            // The scroll resets to the top, where the newest entry is drawn.
            mLoopScrollRect.verticalNormalizedPosition = 1f;
            mGridAndLoop.maxIndex = mLogStr.Count; //根据具体的容量来设置 对应的GO个数
            mGridAndLoop.enabled = true;
            mGridAndLoop.RePosGridLoop();
            mGridAndLoop.onInitializeItem = this.OnInitializeItemCallBack;
            mLoopScrollRect.gameObject.SetActive(true);
        }
        else
        {
            // An empty list hides the whole scroll view, so no stale rows stay on screen.
            mLoopScrollRect.gameObject.SetActive(false);
        }
    }

    int GetCurIndex()
    {
        int Index = 0;
        // Maps the slider's 0..1 value to an entry count that is never below 1: a value of 0.5
        // with 9 entries gives 4, and a value of 0 gives 1.
        Index = Mathf.FloorToInt(mSlider.value * mLogStr.Count);
        if (Index <= 0)
        {
            Index = 1;
        }
        return Index;
    }

    void ShowLog()
    {
        this.ShowData();
    }

    Color GetColor()
    {
        // Logs and user logs share a colour; logPage 0 and any other value give white.
        if (logPage == 1 || logPage == 4)
        {
            return new Color(0, 255, 255);
        }
        else if (logPage == 2)
        {
            return new Color(255, 255, 0);
        }
        else if (logPage == 3)
        {
            return new Color(255, 0, 255);
        }

        return Color.white;
    }
}
