using System;
using System.Collections.Generic;
using LitJson_2;

/// <summary>
/// Keeps the notices of the controller's last answer to "notice". The answer is a JSON object that
/// holds the notices under "data"; each notice has id, optype, server, title and content.
/// </summary>
public class HttpHelper
{
    /// <summary>
    /// One questionnaire of the controller's list, for Lua: its id, its open time span and the command that
    /// opens it.
    /// </summary>
    public class QuestionnaireDataCtrl
    {
        public int qid;
        public int start_time;
        public int end_time;
        public string command;
    }

    public static readonly HttpHelper instance = new HttpHelper();

    List<NoticeDataCtrl> m_noticeList;

    /// <summary>
    /// Takes the notices from the answer, then calls onCompleted (also when the answer can't be read).
    /// </summary>
    public void ResNoticeCSharp(EventDate eDate, Action onCompleted)
    {
        try
        {
            m_noticeList = ParseNotices(eDate.content);
        }
        catch (Exception ex)
        {
            m_noticeList = null;
            Debugger.LogError("ResNoticeCSharp: bad notice list: " + ex.Message);
        }
        if (onCompleted != null)
        {
            onCompleted();
        }
    }

    /// <summary>
    /// The notices of that optype meant for that server (version type); null before any notice list arrived.
    /// </summary>
    public List<NoticeDataCtrl> GetNoticeList(string server, int optype)
    {
        if (m_noticeList == null)
        {
            return null;
        }
        List<NoticeDataCtrl> list = new List<NoticeDataCtrl>();
        foreach (NoticeDataCtrl notice in m_noticeList)
        {
            if (notice.optype == optype && IsForServer(notice, server))
            {
                list.Add(notice);
            }
        }
        return list;
    }

    static bool IsForServer(NoticeDataCtrl notice, string server)
    {
        if (string.IsNullOrEmpty(notice.server))
        {
            return true;
        }
        foreach (string s in notice.server.Split(','))
        {
            if (string.Equals(s.Trim(), server, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }
        return false;
    }

    static List<NoticeDataCtrl> ParseNotices(string text)
    {
        JsonData jd = JsonMapper.ToObject(text)["data"];
        List<NoticeDataCtrl> list = new List<NoticeDataCtrl>();
        for (int i = 0; i < jd.Count; i++)
        {
            JsonData item = jd[i];
            NoticeDataCtrl notice = new NoticeDataCtrl();
            notice.id = ServerList.ToInt32(ServerList.Get(item, "id"));
            notice.optype = ServerList.ToInt32(ServerList.Get(item, "optype"));
            notice.server = ServerList.Get(item, "server");
            notice.title = ServerList.Get(item, "title");
            notice.content = ServerList.Get(item, "content");
            list.Add(notice);
        }
        return list;
    }
}
