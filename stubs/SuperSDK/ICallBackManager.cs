// Stand-in for SuperSDK's ICallBackManager (the SDK is not on this machine): what the game implements to hear
// the SDK's answers (PlatformInterface2).
namespace SuperSDKForUnity3D
{
    public interface ICallBackManager
    {
        void OnInit(int code, string msg, int type);
        void OnFastLogin(int code, string msg);
        void OnUpdateGuest(int code, string msg);
        void OnLogin(int code, string msg);
        void OnPayFinished(int code, string msg);
        void OnLogout(int code, string msg, int type);
        void OnExit(int code, string msg);
        void OnCallSpecial(string functionName, int code, string msg);
        void OnExecption(int code, string msg);
    }
}
