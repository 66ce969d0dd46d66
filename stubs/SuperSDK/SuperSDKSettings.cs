// Part of the SuperSDK stand-in (the SDK is not on this machine): the values its answers carry. A run or a test
// sets them before the calls; by default login succeeds as user 10001 and a payment is not made.
using System.Collections.Generic;

namespace SuperSDKForUnity3D
{
    public static class SuperSDKSettings
    {
        public static string UserId = "10001";
        public static string OsdkUserId = "10001";
        // A JSON object: the "data" of the login answer.
        public static string LoginData = "{}";

        public static int PayCode = SuperSDK.ACTION_RESULT_FAILED;
        public static string PayMessage = "unpaid";

        // GetPlatformConfig's answers by key (op_id, op_game_id, game_id, extend, ...).
        public static readonly Dictionary<string, string> PlatformConfig = new Dictionary<string, string>();
    }
}
