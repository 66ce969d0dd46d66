using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson_2;
using PelnoLor;
using PelnoLor.HotUpdate;
using SuperSDKForUnity3D;
using UnityEngine;

/// <summary>
/// The login server list and the SDK login state: the servers and the recommended ones, the user's roles (kept on
/// this device, on the chosen server, on all servers), the chosen server's gate, and the record of the roles the
/// user enters, creates, updates and deletes. The login server is the controller that the update check read from
/// controller.json (its "https" addresses, tried in turn from a random one, Tries times at most); it answers JSON
/// objects, refusing with a "code" other than 0 and a "msg":
///   GET serverlist?op_id&amp;game_op_id&amp;user_id: "servers" [{id, name, state}], "recommend" ids ("3,1");
///   GET roles?user_id&amp;server_id&amp;ticket (allroles: every server): "roles" [{role_id, role_name, level,
///   server_id, create_time, job}];
///   GET gate?user_id&amp;server_id&amp;ticket: ip, port;
///   POST role: action (enter, create, update, delete), user_id, ticket and the role's fields.
/// Lua's LoginPanel hears the answers: OnServerList(), OnServerListFailure(msg), OnRoles(kind),
/// OnRolesFailure(kind, msg) (kind: remote, all, local), OnReqGate(ip, port), OnReqGateFailure(msg).
/// </summary>
public class ServerList : MonoBehaviour
{
    const int Tries = 3;

    public static ServerList Instance { get; private set; }

    public bool SDKLoginSuccess = false;
    public ServerListData[] serverArray = new ServerListData[0];
    public ServerListData[] recommonfServerArray = new ServerListData[0];
    public List<RoleInfo> roleInfos = new List<RoleInfo>();
    public RoleInfo[] roleInfosArray = new RoleInfo[0];
    public bool hasRoles;
    public string CurServerName = string.Empty;

    readonly List<ServerListData> m_ServerList = new List<ServerListData>();
    readonly List<ServerListData> m_RecommendList = new List<ServerListData>();
    string m_ServerListText;
    string m_GateIp;
    int m_GatePort;

    public List<ServerListData> serverList
    {
        get { return m_ServerList; }
    }

    public List<ServerListData> recommondServerList
    {
        get { return m_RecommendList; }
    }

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Asks the login server for the servers; their lists are filled before Lua hears of them.
    /// </summary>
    public void OnReqServerlistLua()
    {
        string query = Query("op_id", SuperSDKData.Instance.OpId, "game_op_id", SuperSDKData.Instance.GameOpId,
            "user_id", SuperSDKData.Instance.UserId);
        StartCoroutine(Request("serverlist", query, null, text =>
        {
            string refusal;
            if (Read(text, out refusal) == null)
            {
                UGUtil.CallMethod("LoginPanel", "OnServerListFailure", refusal);
                return;
            }
            m_ServerListText = text;
            ProcessData();
            OnServerList();
        }, error => UGUtil.CallMethod("LoginPanel", "OnServerListFailure", error)));
    }

    /// <summary>
    /// Fills the server lists from the last answer; a recommended id that no server has is left out.
    /// </summary>
    public void ProcessData()
    {
        m_ServerList.Clear();
        m_RecommendList.Clear();
        string refusal;
        JsonData jd = m_ServerListText == null ? null : Read(m_ServerListText, out refusal);
        if (jd != null && CheckHasKey(jd, "servers"))
        {
            JsonData servers = jd["servers"];
            for (int i = 0; i < servers.Count; i++)
            {
                ServerListData server = new ServerListData();
                server.id = TryParseInt32(Get(servers[i], "id"));
                server.name = Get(servers[i], "name");
                server.state = TryParseInt32(Get(servers[i], "state"));
                m_ServerList.Add(server);
            }
            foreach (int id in splitString(Get(jd, "recommend"), ','))
            {
                ServerListData server = m_ServerList.Find(s => s.id == id);
                if (server != null)
                {
                    m_RecommendList.Add(server);
                }
            }
        }
        serverArray = m_ServerList.ToArray();
        recommonfServerArray = m_RecommendList.ToArray();
    }

    public void OnServerList()
    {
        UGUtil.CallMethod("LoginPanel", "OnServerList");
    }

    /// <summary>
    /// The chosen server, for the SDK's game data and the next requests; it names CurServerName when it is listed.
    /// </summary>
    public static void SetServerId(string id)
    {
        SuperSDKData.Instance.ServerId = id;
        GameData.getInstance().ServerId = id;
        if (Instance == null)
        {
            return;
        }
        int n = Instance.TryParseInt32(id);
        ServerListData server = Instance.m_ServerList.Find(s => s.id == n);
        if (server != null)
        {
            Instance.CurServerName = server.name;
            SuperSDKData.Instance.ServerName = server.name;
            GameData.getInstance().ServerName = server.name;
        }
    }

    public void ClearRoleList()
    {
        SetRoles(new List<RoleInfo>());
    }

    void SetRoles(List<RoleInfo> roles)
    {
        roleInfos = roles;
        roleInfosArray = roles.ToArray();
        hasRoles = roles.Count > 0;
    }

    /// <summary>
    /// Whether this device keeps roles of the user.
    /// </summary>
    public bool CheckLocal()
    {
        return LoadLocalRoles().Count > 0;
    }

    /// <summary>
    /// The roles this device keeps for the user, the last one entered or created first.
    /// </summary>
    public void GetLocalRoles()
    {
        SetRoles(LoadLocalRoles());
    }

    /// <summary>
    /// The user's roles on the chosen server (SetServerId).
    /// </summary>
    public void ReqRemoteRoles()
    {
        string query = Query("user_id", SuperSDKData.Instance.UserId, "server_id", SuperSDKData.Instance.ServerId,
            "ticket", Login_Variable.ticket);
        StartCoroutine(Request("roles", query, null, OnRemoteRolesSuccess, OnRemoteRolesFailure));
    }

    /// <summary>
    /// The user's roles on every server.
    /// </summary>
    public void ReqAllRoles()
    {
        string query = Query("user_id", SuperSDKData.Instance.UserId, "ticket", Login_Variable.ticket);
        StartCoroutine(Request("allroles", query, null, OnAllRolesSuccessIOS, OnAllRolesFailureIOS));
    }

    public void OnRemoteRolesSuccess(string text)
    {
        TakeRoles("remote", text);
    }

    public void OnRemoteRolesFailure(string error)
    {
        RolesFailed("remote", error);
    }

    public void OnRemoteRolesSuccessIOS(string text)
    {
        OnRemoteRolesSuccess(text);
    }

    public void OnRemoteRolesFailureIOS(string error)
    {
        OnRemoteRolesFailure(error);
    }

    public void OnAllRolesSuccessIOS(string text)
    {
        TakeRoles("all", text);
    }

    public void OnAllRolesFailureIOS(string error)
    {
        RolesFailed("all", error);
    }

    public void OnLocalRolesSuccessIOS(string text)
    {
        TakeRoles("local", text);
    }

    public void OnLocalRolesFailureIOS(string error)
    {
        RolesFailed("local", error);
    }

    /// <summary>
    /// An answer with the roles (under "roles"); a refusal leaves the roles as they were.
    /// </summary>
    void TakeRoles(string kind, string text)
    {
        string refusal;
        JsonData jd = Read(text, out refusal);
        if (jd == null)
        {
            RolesFailed(kind, refusal);
            return;
        }
        SetRoles(ParseRoles(CheckHasKey(jd, "roles") ? jd["roles"] : null));
        UGUtil.CallMethod("LoginPanel", "OnRoles", kind);
    }

    void RolesFailed(string kind, string error)
    {
        Debugger.LogError("ServerList " + kind + " roles: " + error);
        UGUtil.CallMethod("LoginPanel", "OnRolesFailure", kind, error);
    }

    List<RoleInfo> ParseRoles(JsonData roles)
    {
        List<RoleInfo> list = new List<RoleInfo>();
        for (int i = 0; roles != null && roles.IsArray && i < roles.Count; i++)
        {
            RoleInfo role = new RoleInfo();
            role.role_id = TryParseInt64(Get(roles[i], "role_id"));
            role.role_name = Get(roles[i], "role_name");
            role.level = TryParseInt32(Get(roles[i], "level"));
            role.server_id = TryParseInt32(Get(roles[i], "server_id"));
            role.create_time = TryParseInt64(Get(roles[i], "create_time"));
            role.job = TryParseInt32(Get(roles[i], "job"));
            list.Add(role);
        }
        return list;
    }

    string LocalRolesPath
    {
        get { return Path.Combine(Application.persistentDataPath, "roles_" + SuperSDKData.Instance.UserId + ".json"); }
    }

    List<RoleInfo> LoadLocalRoles()
    {
        string refusal;
        JsonData jd = File.Exists(LocalRolesPath) ? Read(File.ReadAllText(LocalRolesPath), out refusal) : null;
        return ParseRoles(jd);
    }

    public void EnterGame(double roleId, string roleName, int level, string serverId, int job)
    {
        Record("enter", NewRole(roleId, roleName, level, serverId, 0, job));
    }

    public void CreateRole(double roleId, string roleName, int level, string serverId, double createTime, int job)
    {
        Record("create", NewRole(roleId, roleName, level, serverId, createTime, job));
    }

    public void UpdateRole(double roleId, string roleName, int level, string serverId, int job)
    {
        Record("update", NewRole(roleId, roleName, level, serverId, 0, job));
    }

    public void DeleteRole(double roleId)
    {
        Record("delete", NewRole(roleId, string.Empty, 0, SuperSDKData.Instance.ServerId, 0, 0));
    }

    RoleInfo NewRole(double roleId, string roleName, int level, string serverId, double createTime, int job)
    {
        RoleInfo role = new RoleInfo();
        role.role_id = (long)roleId;
        role.role_name = roleName;
        role.level = level;
        role.server_id = TryParseInt32(serverId);
        role.create_time = (long)createTime;
        role.job = job;
        return role;
    }

    /// <summary>
    /// Keeps the change in the device's list of the user's roles (an entered or created role goes first, an
    /// updated one stays in its place, a role keeps its creation time) and tells the login server.
    /// </summary>
    void Record(string action, RoleInfo role)
    {
        List<RoleInfo> roles = LoadLocalRoles();
        int i = roles.FindIndex(r => r.role_id == role.role_id);
        if (i >= 0)
        {
            if (role.create_time == 0)
            {
                role.create_time = roles[i].create_time;
            }
            roles.RemoveAt(i);
        }
        if (action != "delete")
        {
            roles.Insert(action == "update" && i >= 0 ? i : 0, role);
        }
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(LocalRolesPath, JsonMapper.ToJson(roles));

        WWWForm form = new WWWForm();
        form.AddField("action", action);
        form.AddField("user_id", SuperSDKData.Instance.UserId);
        form.AddField("ticket", Login_Variable.ticket ?? string.Empty);
        form.AddField("role_id", role.role_id.ToString());
        form.AddField("role_name", role.role_name);
        form.AddField("level", role.level.ToString());
        form.AddField("server_id", role.server_id.ToString());
        form.AddField("create_time", role.create_time.ToString());
        form.AddField("job", role.job.ToString());
        StartCoroutine(Request("role", string.Empty, form, text =>
        {
            string refusal;
            if (Read(text, out refusal) == null)
            {
                Debugger.LogError("ServerList " + action + " role " + role.role_id + ": " + refusal);
            }
        }, error => Debugger.LogError("ServerList " + action + " role " + role.role_id + ": " + error)));
    }

    public void OnReqGateLua()
    {
        StartCoroutine(ReqGate());
    }

    /// <summary>
    /// Asks the login server for the chosen server's gate; Lua hears it through OnReqGate.
    /// </summary>
    public IEnumerator ReqGate()
    {
        string query = Query("user_id", SuperSDKData.Instance.UserId, "server_id", SuperSDKData.Instance.ServerId,
            "ticket", Login_Variable.ticket);
        return Request("gate", query, null, text =>
        {
            string refusal;
            JsonData jd = Read(text, out refusal);
            if (jd == null)
            {
                UGUtil.CallMethod("LoginPanel", "OnReqGateFailure", refusal);
                return;
            }
            m_GateIp = Get(jd, "ip");
            m_GatePort = TryParseInt32(Get(jd, "port"));
            OnReqGate();
        }, error => UGUtil.CallMethod("LoginPanel", "OnReqGateFailure", error));
    }

    public void OnReqGate()
    {
        UGUtil.CallMethod("LoginPanel", "OnReqGate", m_GateIp, m_GatePort);
    }

    /// <summary>
    /// GET (no form) or POST path on the login server; a request that gets no answer goes to the next address.
    /// </summary>
    IEnumerator Request(string path, string query, WWWForm form, Action<string> answered, Action<string> failed)
    {
        ControllerData controller = UpdateManager.Instance == null ? null : UpdateManager.Instance._serverControllerData;
        string[] urls = controller == null ? null : controller.httpsArray;
        if (urls == null || urls.Length == 0)
        {
            failed("no login server: controller.json not read");
            yield break;
        }
        List<int> order = ShuffleEx(urls.Length);
        string error = null;
        for (int i = 0; i < Tries; i++)
        {
            string url = urls[order[i % urls.Length]] + "/" + path + "?" + query + "p=" + HttpRequest.GetTimeStamp();
            using (WWW www = form == null ? new WWW(url) : new WWW(url, form))
            {
                yield return www;
                error = www.error;
                if (string.IsNullOrEmpty(error))
                {
                    answered(www.text);
                    yield break;
                }
            }
            Debugger.LogError("ServerList " + url + ": " + error);
        }
        failed(error);
    }

    static string Query(params string[] pairs)
    {
        string query = string.Empty;
        for (int i = 0; i < pairs.Length; i += 2)
        {
            query += pairs[i] + "=" + WWW.EscapeURL(pairs[i + 1] ?? string.Empty) + "&";
        }
        return query;
    }

    /// <summary>
    /// The answer's JSON; null when it is no JSON or a refusal, and refusal says why.
    /// </summary>
    JsonData Read(string text, out string refusal)
    {
        refusal = null;
        JsonData jd;
        try
        {
            jd = JsonMapper.ToObject(text);
        }
        catch (Exception ex)
        {
            refusal = "not JSON: " + ex.Message;
            return null;
        }
        if (CheckHasKey(jd, "code") && TryParseInt32(Get(jd, "code")) != 0)
        {
            refusal = CheckHasKey(jd, "msg") ? Get(jd, "msg") : "code " + Get(jd, "code");
            return null;
        }
        return jd;
    }

    /// <summary>
    /// The value under key as text, else old; HttpHelper and SuperSDKData read their JSON with it too.
    /// </summary>
    public static string Get(JsonData jd, string key, string old = "")
    {
        return JsonDataContainsKey(jd, key) && jd[key] != null ? jd[key].ToString() : old;
    }

    public bool CheckHasKey(JsonData jsonData, string key)
    {
        return JsonDataContainsKey(jsonData, key);
    }

    /// <summary>
    /// Whether jsonData is a JSON object with that key.
    /// </summary>
    public static bool JsonDataContainsKey(JsonData jsonData, string key)
    {
        if (jsonData == null || jsonData.IsArray)
        {
            return false;
        }
        try
        {
            return ((IDictionary)jsonData).Contains(key);
        }
        catch (InvalidOperationException)
        {
            return false;
        }
    }

    /// <summary>
    /// The number, or 0 when s is none.
    /// </summary>
    public long TryParseInt64(string s)
    {
        long value;
        return long.TryParse(s, out value) ? value : 0;
    }

    public int TryParseInt32(string s)
    {
        return ToInt32(s);
    }

    public static int ToInt32(string s)
    {
        int value;
        return int.TryParse(s, out value) ? value : 0;
    }

    /// <summary>
    /// The numbers of s between separators ("3,1" gives 3 and 1); a part that is no number is left out.
    /// </summary>
    public static int[] splitString(string s, char separator)
    {
        List<int> numbers = new List<int>();
        foreach (string part in (s ?? string.Empty).Split(separator))
        {
            int value;
            if (int.TryParse(part.Trim(), out value))
            {
                numbers.Add(value);
            }
        }
        return numbers.ToArray();
    }

    /// <summary>
    /// 0 .. count-1 in a random order, each drawn from those left.
    /// </summary>
    public static List<int> Shuffle(int count)
    {
        List<int> left = new List<int>(count);
        for (int i = 0; i < count; i++)
        {
            left.Add(i);
        }
        List<int> list = new List<int>(count);
        while (left.Count > 0)
        {
            int j = UnityEngine.Random.Range(0, left.Count);
            list.Add(left[j]);
            left.RemoveAt(j);
        }
        return list;
    }

    /// <summary>
    /// 0 .. count-1 in turn from a random one on, back to 0 after count-1: a random first choice whose fall-backs
    /// keep their order.
    /// </summary>
    public static List<int> ShuffleEx(int count)
    {
        int first = count > 0 ? UnityEngine.Random.Range(0, count) : 0;
        List<int> list = new List<int>(count);
        for (int i = 0; i < count; i++)
        {
            list.Add((first + i) % count);
        }
        return list;
    }

    /// <summary>
    /// 0 .. count-1 in a random order, each once.
    /// </summary>
    public static List<int> ShufflePro(int count)
    {
        List<int> list = new List<int>(count);
        for (int i = 0; i < count; i++)
        {
            list.Add(i);
        }
        for (int i = count - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i + 1);
            int t = list[i];
            list[i] = list[j];
            list[j] = t;
        }
        return list;
    }
}
