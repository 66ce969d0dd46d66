/*
 * Collects log text in static buffers and offers a hidden debug overlay. IsNeedShowLog sets a
 * static flag from a version-type string. When the flag is on, OnGUI draws the current version and
 * an invisible button in the top-right corner, and each press adds 1 to mShowCount. Update drains
 * mShowCount by one per second. Once it passes 2, Update reads the written log through WriterLog,
 * prepares a grey background and shows the LogUI. Update also hands queued mWriteTxt lines to a
 * coroutine that appends them to outpath.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;
using System.IO;

public class UniOutLog : MonoBehaviour
{
    string outpath;
    bool isOpenLog;
    bool isOpenTrace;
    Vector2 position = new Vector2(100, 100);
    private string[] toolbarStrings = new string[] { "all", "log", "warn", "error", "MuLog" };
    public int fontSize = 25;

    private int toolbarInt;
    public bool ShowGui;
    float mShowCount = 0f;
    float mStartPressTime = 0f;
    float mLastPressTime = 0f;
    struct _Log
    {
        public LogType type;
        public string str;
        public string logStr;

        public _Log(LogType type, string logStr, string str)
        {
            this.type = type;
            this.logStr = logStr;
            this.str = str;
        }

        public _Log(LogType type) : this(type, string.Empty, string.Empty) { }
        public _Log(string str) : this(LogType.Log, str, str) { }
    }

    static List<string> mLines = new List<string>();
    static List<string> mWriteTxt = new List<string>();
    static List<_Log> mLog = new List<_Log>();


    static List<string> mLogString;
    private Texture2D mBackImg;
    public LogUI mLogUI;
    static bool isNeedShow = false;

    public static void IsNeedShowLog(string curVersionType)
    {
        // Only "st", "PC" and "cn" turn the overlay off; any other string turns it on. A null
        // argument throws, since Equals is called on it.
        if (!curVersionType.Equals("st") &&
            !curVersionType.Equals("PC") &&
            !curVersionType.Equals("cn"))
        {
            isNeedShow = true;
        }
        else
        {
            isNeedShow = false;
        }
        VersionType = curVersionType;
    }

    private void Awake()
    {
        Debugger.Log("OutLog Start");
        // With no background the corner button is invisible but still takes clicks.
        mStyle.normal.background = null;

        // Passing true includes inactive children, so the LogUI can start hidden.
        LogUI[] logUis = gameObject.GetComponentsInChildren<LogUI>(true);
        if (logUis == null || logUis.Length == 0)
        {
            return;
        }
        mLogUI = logUis[0];
    }

    String version = string.Empty;
    void Update()
    {
        // Example: three presses within half a second leave mShowCount near 2.5, which opens the
        // log. The counter is then reset to 0.
        if (mShowCount > 2f && PelnoLor.GameManager.Instance != null && isNeedShow)
        {
            ShowGui = true;
            mShowCount = 0f;
            ////读取Log
            mLogString = WriterLog.ReadLog();
            if (mBackImg == null)
            {
                // A one-pixel semi-transparent grey texture, created once and kept for later
                // openings.
                mBackImg = new Texture2D(1, 1, TextureFormat.RGBA32, false);
                mBackImg.SetPixel(0, 0, new Color(0.3f, 0.3f, 0.3f, 0.7f));
                mBackImg.Apply();
            }

            if (mLogUI != null)
            {
                mLogUI.Show();
            }
        }
        else if (mShowCount > 0f)
        {
            mShowCount -= Time.deltaTime * 1f;
        }

        if (mWriteTxt.Count > 0)
        {
            // The lines are copied before the shared list is cleared. The coroutine works on the
            // copy, and new lines queue for the next frame.
            string[] strs = mWriteTxt.ToArray();
            StartCoroutine("WriteStream", strs);
            mWriteTxt.Clear();
        }
    }

    public System.Collections.IEnumerator WriteStream(string[] logs)
    {
        // The first yield defers the file writes to the next frame.
        yield return null;

        int length = logs.Length;
        for (int i = 0; i < length; ++i)
        {
            // The file is opened in append mode with UTF-8, and is opened and closed once per
            // line.
            using (StreamWriter write = new StreamWriter(outpath,
                true, System.Text.Encoding.UTF8))
            {
                write.WriteLine(logs[i]);
            }
        }

        yield return true;
    }

    private void HandleLog(string logString, string stackTrace, LogType type)
    {
        if (Application.isPlaying)
        {
            // The oldest entry is removed once the list exceeds 1000, before adding, so it holds
            // at most 1001 entries.
            if (mLog.Count > 1000)
            {
                mLog.RemoveAt(0);
            }

            // Because a newline is always inserted, newString equals "\n" exactly when both
            // message and stack trace are empty. Those entries are skipped.
            string newString = logString + "\n" + stackTrace;
            // 去除空字符串
            if (!newString.Equals(string.Empty) && !newString.Equals(string.Empty) && !newString.Equals("\n"))
            {
                //Stack trace for error and exception 
                mLog.Add(new _Log(type, logString, "[" + (int)type + "]" + newString));
            }

        }

        // Runs whether or not the application is playing, so every message is also re-emitted as a
        // warning through Debugger.
        string strLog = "Unity " + WriterLog.GetLogTypeStr(type) + " " + logString;
        Debugger.LogWarning(strLog);
    }

    /// <summary>
    /// Joins the arguments with ", ". Example: Log("a", 1) stores "a, 1". A null argument throws on
    /// ToString.
    /// </summary>
    public static void Log(params object[] objs)
    {
        string text = string.Empty;
        for (int i = 0; i < objs.Length; ++i)
        {
            if (i == 0)
            {
                text += objs[i].ToString();
            }
            else
            {
                text += ", " + objs[i].ToString();
            }
        }
        if (Application.isPlaying)
        {
            // Same cap as mLog: at most 1001 lines are kept.
            if (mLines.Count > 1000)
            {
                mLines.RemoveAt(0);
            }

            mLines.Add(text);
        }
    }



    Vector2 scrollPosition = Vector2.zero;
    private GUIStyle mStyle = new GUIStyle();
    String[] mLogStrArray;
    static string VersionType;
    /// <summary>
    /// Concatenates the last-read log lines without separators before sending them.
    /// </summary>
    private void SendLog()
    {
        if (mLogString == null)
        {
            return;
        }
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < mLogString.Count; ++i)
        {
            sb.Append(mLogString[i]);
        }
        PelnoLor.UGUtil.SendLogToServer(sb.ToString());
    }

    public void OnGUI()
    {
        if (isNeedShow && PelnoLor.UpdateManager.Instance != null)
        {
            version = PelnoLor.UpdateManager.Instance.GetCurVersion();
            // 设置text大小.
            GUI.skin.label.fontSize = 22;
            GUI.color = Color.green;
            GUILayout.Label(version + " " + VersionType,
                    GUILayout.MinWidth(500),
                    GUILayout.MinHeight(40));

            ////当前显示背景为按钮
            if (GUI.Button(new Rect(Screen.width - 150, 0, 150, 100), string.Empty, mStyle))
            {
                mShowCount++;
            }
        }
    }

    public void OnDestroy()
    {
        // mWriteTxt is static. Clearing it and stopping coroutines drops lines not yet written.
        mWriteTxt.Clear();
        StopAllCoroutines();
    }

    /// <summary>
    /// 获得Mu的日志
    /// </summary>
    /// <returns></returns>
    public List<string> GetMuLog()
    {
        // Null until Update opens the overlay or RefreshLog is called.
        return mLogString;
    }

    public void RefreshLog()
    {
        mLogString = WriterLog.ReadLog();
    }

    /// <summary>
    /// Matches the exact LogType. It returns the stored str form, which is prefixed with the
    /// numeric type in brackets and includes the stack trace.
    /// </summary>
    public List<string> GetLogType(LogType logType)
    {
        List<string> logs = new List<string>();
        for (int i = 0; i < mLog.Count; ++i)
        {
            _Log log = mLog[i];
            if (log.type == logType)
            {
                logs.Add(mLog[i].str);
            }
        }

        return logs;
    }

    public void ForceShowLog()
    {
        // isNeedShow is static, so this enables the overlay for every UniOutLog, not only this
        // one.
        isNeedShow = true;
        gameObject.SetActive(true);
    }
}
