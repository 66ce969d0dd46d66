// Stand-in for SuperSDK's SuperSDK constants (the SDK is not on this machine): the codes and types its
// callbacks carry. The stand-in SuperSDKOpenApi answers with these; values follow SuperSDKConstants where the
// meaning is the same (1 = success, 100 = a new version to download, 103/105 = exit page, 109/110 = logout).
namespace SuperSDKForUnity3D
{
    public static class SuperSDK
    {
        public const int ACTION_RESULT_SUCCEED = 1;
        public const int ACTION_RESULT_FAILED = -1;
        public const int ACTION_RESULT_DOWNLOAD_NEWPACK = 100;
        public const int ACTION_SDK_RESULT_SDKSTARTAPP = 103;
        public const int ACTION_RESULT_SHOW_SDK_EXIT_UI = 105;
        public const int ACTION_RESULT_LOGOUT = 109;
        public const int ACTION_RESULT_LOGOUT_SWITCHLOGIN = 110;
    }
}
