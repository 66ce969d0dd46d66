// Stand-in for SuperSDK's GameData (the SDK is not on this machine): the player's account and role facts that the
// game hands to the SDK's calls, and a dictionary of extra keys.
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
    }
}
