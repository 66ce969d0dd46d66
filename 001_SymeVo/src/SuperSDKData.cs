using System;
using LitJson_2;
using SuperSDKForUnity3D;

/// <summary>
/// What the SDK told the game: the platform's ids (from its config) and the logged-in user, with
/// the role and server that Lua chose.
/// </summary>
public class SuperSDKData
{
    static readonly SuperSDKData s_instance = new SuperSDKData();

    public static SuperSDKData Instance
    {
        get { return s_instance; }
    }

    public string UserId = string.Empty;
    public string LoginData = string.Empty;
    public string OsdkUserId = string.Empty;
    public string RoleId = string.Empty;
    public string RoleLevel = string.Empty;
    public string RoleName = string.Empty;
    public string ServerId = string.Empty;
    public string ServerName = string.Empty;
    public string GameId = string.Empty;
    public string OpId = string.Empty;
    public string GameOpId = string.Empty;
    public string Country = string.Empty;

    /// <summary>
    /// Reads the SDK's config parameter key, a JSON object, and takes game_id, op_id, game_op_id and
    /// country from it; a value it lacks stays as it was.
    /// </summary>
    public void GetPlatFormConfig(string key)
    {
        string text = SuperSDKOpenApi.getInstance().GetPlatformConfig(key, string.Empty);
        if (string.IsNullOrEmpty(text))
        {
            Debugger.LogWarning("GetPlatFormConfig: no config " + key);
            return;
        }
        try
        {
            JsonData jd = JsonMapper.ToObject(text);
            GameId = ServerList.Get(jd, "game_id", GameId);
            OpId = ServerList.Get(jd, "op_id", OpId);
            GameOpId = ServerList.Get(jd, "game_op_id", GameOpId);
            Country = ServerList.Get(jd, "country", Country);
        }
        catch (Exception ex)
        {
            Debugger.LogError("GetPlatFormConfig " + key + ": " + ex.Message);
        }
    }

    /// <summary>
    /// Forgets the user, the role and the platform's ids, before a new login fills them again.
    /// </summary>
    public void ResetData()
    {
        UserId = string.Empty;
        LoginData = string.Empty;
        OsdkUserId = string.Empty;
        RoleId = string.Empty;
        RoleLevel = string.Empty;
        RoleName = string.Empty;
        ServerId = string.Empty;
        ServerName = string.Empty;
        GameId = string.Empty;
        OpId = string.Empty;
        GameOpId = string.Empty;
        Country = string.Empty;
    }
}
