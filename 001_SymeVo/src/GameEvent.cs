/*
 * Builds game analytics events and sends them. A static key-value log (m_GameLog) is created
 * lazily and holds a fixed set of fields, which SetKey fills over time. SetStep stamps the step,
 * country, language, log type and Unix time into that log, flattens its values into one
 * pipe-separated message and wraps the message in a second static dictionary. SendGESuperSDKStepBA
 * then hands that dictionary to the SDK statistics call, and SendGameEvent is the guarded entry
 * point for this path. SendGE is a separate coroutine that posts the device id, model and step to
 * an HTTP endpoint with an MD5 signature, retrying failed attempts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PelnoLor;
using LitJson_2;
using System.Collections;
using SuperSDKForUnity3D;
using SuperSDKForUnity3D.Class;
using UnityEngine;

/// <summary>
/// 游戏内事件监控
/// </summary>
public class GameEvent
{
    public enum eStep
    {
        wait = 1,
        server = 8,
        Domain = 9,
    }

    public static class GameEvents
    {
        public const int BadInit = 8;
    }

    public static string SendGEUrl = "http://203.0.113.171:10001";

    private string m_DeviceModel;
    private string m_DeviceID;
    private static Dictionary<string, string> m_GameLog;

    private readonly string md5key = "YOUR_SIGN_KEY";

    /// <summary>
    /// Created eagerly when the type initialises, so Instance never returns null.
    /// </summary>
    private static readonly GameEvent m_Instance = new GameEvent();

    public static GameEvent Instance
    {
        get { return m_Instance; }
    }

    /// <summary>
    /// Read from SystemInfo on first access and cached. DeviceID below works the same way.
    /// </summary>
    public string DeviceModel
    {
        get
        {
            if (m_DeviceModel == null)
            {
                m_DeviceModel = UnityEngine.SystemInfo.deviceModel;
            }
            return m_DeviceModel;
        }
    }

    public string DeviceID
    {
        get
        {
            if (m_DeviceID == null)
            {
                m_DeviceID = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            }
            return m_DeviceID;
        }
    }

    /// <summary>
    /// Any exception from building or sending the event is logged, not rethrown, so a failed report
    /// does not interrupt the caller. logType is cast directly to the SDK log type.
    /// </summary>
    public void SendGameEvent(string step, int logType = 1)
    {
        try
        {
            SendGESuperSDKStepBA(step, (SuperSDKLogType)logType);
        }
        catch (Exception e)
        {
            Debugger.LogError(e.Message);
        }
    }


    /// <summary>
    /// Creates a fresh dictionary on every call, so values set earlier through SetKey are lost.
    /// Every field starts empty except the game id.
    /// </summary>
    public void InitLogDic()
    {
        m_GameLog = new Dictionary<string, string>();
        m_GameLog.Add("game_id", "332");
        m_GameLog.Add("server_id", string.Empty);
        m_GameLog.Add("operator_id", string.Empty);
        m_GameLog.Add("channel_id", string.Empty);

        m_GameLog.Add("ad_info", string.Empty);
        m_GameLog.Add("phone_type", string.Empty);
        m_GameLog.Add("os_system", string.Empty);
        m_GameLog.Add("resolution", string.Empty);

        m_GameLog.Add("net_type", string.Empty);
        m_GameLog.Add("client_ip", string.Empty);
        m_GameLog.Add("account", string.Empty);
        m_GameLog.Add("user_id", string.Empty);

        m_GameLog.Add("reg_time", string.Empty);
        m_GameLog.Add("paid_user", string.Empty);
        m_GameLog.Add("vip", string.Empty);
        m_GameLog.Add("role_guid", string.Empty);

        m_GameLog.Add("role_name", string.Empty);
        m_GameLog.Add("class", string.Empty);
        m_GameLog.Add("gender", string.Empty);
        m_GameLog.Add("level", string.Empty);

        m_GameLog.Add("gm_level", string.Empty);
        m_GameLog.Add("gold", string.Empty);
        m_GameLog.Add("diamond", string.Empty);
        m_GameLog.Add("binding_diamond", string.Empty);

        m_GameLog.Add("guild_id", string.Empty);
        m_GameLog.Add("timestamp", string.Empty);
        m_GameLog.Add("summary", string.Empty);
        m_GameLog.Add("step", string.Empty);

        m_GameLog.Add("reserved_29", string.Empty);
        m_GameLog.Add("reserved_30", string.Empty);
        m_GameLog.Add("reserved_31", string.Empty);
        m_GameLog.Add("reserved_32", string.Empty);

        m_GameLog.Add("reserved_33", string.Empty);
        m_GameLog.Add("reserved_34", string.Empty);
        m_GameLog.Add("reserved_35", string.Empty);
        m_GameLog.Add("reserved_36", string.Empty);

        m_GameLog.Add("reserved_37", string.Empty);
        m_GameLog.Add("reserved_38", string.Empty);
        m_GameLog.Add("reserved_39", string.Empty);
        m_GameLog.Add("reserved_40", string.Empty);

        m_GameLog.Add("reserved_41", string.Empty);
        m_GameLog.Add("reserved_42", string.Empty);
        m_GameLog.Add("reserved_43", string.Empty);
        m_GameLog.Add("reserved_44", string.Empty);

        m_GameLog.Add("reserved_45", string.Empty);
        m_GameLog.Add("reserved_46", string.Empty);
        m_GameLog.Add("reserved_47", string.Empty);
        m_GameLog.Add("reserved_48", string.Empty);

        m_GameLog.Add("reserved_49", string.Empty);
        m_GameLog.Add("reserved_50", string.Empty);
    }

    /// <summary>
    /// Writes only the values, each followed by '|', so values a, b, c give "a|b|c|". A null value
    /// adds an empty field, keys are not written, and SetStep trims the trailing separator.
    /// </summary>
    public string LogString(Dictionary<string, string> log)
    {
        StringBuilder sb = new StringBuilder();

        foreach (KeyValuePair<string, string> kv in log)
        {
            sb.Append(kv.Value + "|");
        }

        return sb.ToString();
    }

    /// <summary>
    /// Initialises the log lazily so fields can be set before any event is sent. An unknown key is
    /// added rather than rejected, and it then appears in every later message.
    /// </summary>
    public void SetKey(string key, string value)
    {
        if (m_GameLog == null)
        {
            InitLogDic();
        }

        m_GameLog[key] = value;
    }


    /// <summary>
    /// Outer payload that SetStep rebuilds on each call and SendGESuperSDKStepBA reads. Because it
    /// is static and shared, each send must follow its own SetStep before any other SetStep runs.
    /// </summary>
    private static Dictionary<string, string> m_GameLog1 = new Dictionary<string, string>();

#region  old 

    /// <summary>
    /// Stamps the per-event fields into the shared log. It then rebuilds the outer payload as
    /// action, msg (the flattened log), game id and studio.
    /// </summary>
    public void SetStep(string step, SuperSDKLogType logType)
    {
        
        m_GameLog1.Clear();
        m_GameLog1.Add("action", "supersdk_report");
        if (m_GameLog == null)
        {
            InitLogDic();
        }
        // Newlines and tabs become commas so the step text stays on one line inside the
        // pipe-separated message.
        if (step != null)
        {
            step = step.Replace("\n", ",");
            step = step.Replace("\t", ",");
        }
        m_GameLog["reserved_35"] = SuperSDKData.Instance.Country;
        m_GameLog["reserved_36"] = PelnoLor.UpdateManager.Instance.GetCurLanguage();
        m_GameLog["step"] = step;
        m_GameLog["reserved_30"] = ((int)logType).ToString();
        // Seconds since the epoch, truncated to int. For example, a TotalMilliseconds of
        // 1700000000500 divided by 1000 gives 1700000000.5, stored as "1700000000".
        TimeSpan ts = DateTime.UtcNow.Subtract(DateTime.Parse("1970-1-1"));
        m_GameLog["timestamp"] = ((int)(ts.TotalMilliseconds / 1000d)).ToString();
        string strLog = LogString(m_GameLog);
        // Drops the trailing '|' that LogString leaves. The log always holds fields here because
        // InitLogDic has run, so Length - 1 is a valid index.
        strLog = strLog.Remove(strLog.Length - 1, 1);
        m_GameLog1.Add("msg", strLog);
        m_GameLog1.Add("game_id", "332");
        m_GameLog1.Add("studio", "example_studio");
    }


    /// <summary>
    /// SetStep must run first because the SDK call sends m_GameLog1, which SetStep has just
    /// rebuilt. Exceptions thrown inside SetStep are not caught here but reach SendGameEvent's
    /// handler.
    /// </summary>
    public void SendGESuperSDKStepBA(string step, SuperSDKLogType logType)
    {
        SetStep(step, logType);
        try
        {
            // JSON serialisation of the payload happens only when BA logging is on.
            if (Debugger.useBaLog)
            {
                Debugger.Log("SendGESuperSDKStepBA  info :" + JsonMapper.ToJson(m_GameLog1));
            }
            SuperSDKOpenApi.getInstance().StatBAInfo("qijishijie", BAStatType.Dxecos, m_GameLog1);
        }
        catch (Exception e)
        {
            Debugger.LogError("SendGESuperSDKStepBA error" + e.Message);
        }
    }


    /// <summary>
    /// Sends the whole field dictionary as a custom event, not the flattened message. Unlike
    /// SetStep, it updates only the step field.
    /// </summary>
    public void SendGESuperSDKStep(string step)
    {
        if (m_GameLog == null)
        {
            InitLogDic();
        }
        m_GameLog["step"] = step;
        SuperSDKOpenApi.getInstance().StatisticsOnCustomEvent("supersdk_report", m_GameLog);
    }

#endregion

#region  JYT

    /// <summary>
    /// A coroutine, so it must be run through StartCoroutine for any request to be made. It reports
    /// its outcome only through the log.
    /// </summary>
    public IEnumerator SendGE(string step)
    {
        string url = SendGEUrl;
        Encoding encoding = Encoding.UTF8;
        int reqGateTimes = 3;
        string r = string.Empty;
        // Each Random.Range call yields a seven-digit number in [1000000, 8000000), so p is a
        // 14-digit value that varies per call.
        r += UnityEngine.Random.Range(1000000, 8000000).ToString();
        r += UnityEngine.Random.Range(1000000, 8000000).ToString();
        string result = url + "?p=" + r;
        Debugger.Log("SendGameEvent url :    " + result);
        Debugger.Log("SendGameEvent step :    " + step);
        WWWForm form = new WWWForm();
        form.AddField("device_id", DeviceID, encoding);
        form.AddField("device_model", DeviceModel, encoding);
        form.AddField("operation", step, encoding);
        // The signature string holds the same three fields, in this order, as name=value pairs
        // joined by '&', with the key appended directly after the step. For example,
        // "device_id=A&device_model=B&operation=C" followed by the key. Changing the order or
        // format here changes the sign.
        var sendStr = new StringBuilder();
        sendStr.Append("device_id")
                .Append("=")
                .Append(DeviceID)
                .Append("&")
                .Append("device_model")
                .Append("=")
                .Append(DeviceModel)
                .Append("&")
                .Append("operation")
                .Append("=")
                .Append(step)
                .Append(md5key);
        string tmp = UGUtil.md5(sendStr.ToString());
        form.AddField("sign", tmp, encoding);
        string responseText = string.Empty;
        string error = null;
        // The counter starts at 3 and is decremented before each attempt, so the loop makes at
        // most three attempts and stops at the first one without an error. Each WWW is disposed
        // after its result is read.
        do
        {
            reqGateTimes--;
            using (var curWWW = new WWW(result, form))
            {
                yield return curWWW;
                error = curWWW.error;
                if (string.IsNullOrEmpty(error))
                {
                    responseText = curWWW.text;
                }
                else
                {
                    Debugger.LogError("error " + error);
                }
            }
        }
        while (!string.IsNullOrEmpty(error) && reqGateTimes > 0);

        if (string.IsNullOrEmpty(error))
        {
            // Only a body of exactly "0" counts as success. Any other body, including an empty
            // one, is logged as a failure code.
            if (responseText == "0") // response code for success
            {
            }
            else
            {
                Debugger.LogError("SendGameEvent Failure code is : " + responseText);
            }
        }
        else
        {
            Debugger.LogError("SendGameEvent Failure" + error);
        }
    }

#endregion



}
