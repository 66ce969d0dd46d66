// Stand-in for SuperSDK's GameData (the SDK is not on this machine): the player's account and role facts that the
// game hands to the SDK's calls, and a dictionary of extra keys. DicToJson is the form the iOS bridge hands to the
// native SDK.
using System.Collections.Generic;

namespace SuperSDKForUnity3D
{
    public class GameData
    {
        static readonly GameData s_Instance = new GameData();

        public string AccountId;
        public string LoginData;
        public string ServerId;
        public string ServerName;
        public string OPSID;
        public string RoleId;
        public string RoleName;
        public string RoleLevel;

        public readonly Dictionary<string, string> Dic = new Dictionary<string, string>();

        public static GameData getInstance()
        {
            return s_Instance;
        }

        public void SetKey(string key, string value)
        {
            Dic[key] = value;
        }

        // Forgets the extra keys (on logout).
        public void DicReset()
        {
            Dic.Clear();
        }

        // One JSON object of strings: the facts under their field names (those not set are left out), then the extra
        // keys (a key named like a field wins).
        public string DicToJson()
        {
            Dictionary<string, string> all = new Dictionary<string, string>();
            Put(all, "AccountId", AccountId);
            Put(all, "LoginData", LoginData);
            Put(all, "ServerId", ServerId);
            Put(all, "ServerName", ServerName);
            Put(all, "OPSID", OPSID);
            Put(all, "RoleId", RoleId);
            Put(all, "RoleName", RoleName);
            Put(all, "RoleLevel", RoleLevel);
            foreach (KeyValuePair<string, string> pair in Dic)
                all[pair.Key] = pair.Value;
            return LitJson.JsonMapper.ToJson(all);
        }

        static void Put(Dictionary<string, string> all, string key, string value)
        {
            if (value != null)
                all[key] = value;
        }
    }
}
