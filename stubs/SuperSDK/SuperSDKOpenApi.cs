// Stand-in for SuperSDK's SuperSDKOpenApi (the SDK is not on this machine). Every call is recorded in Calls;
// Init is the platform's start of the SDK (the host calls it with the game's callback) and succeeds; login
// succeeds at once as user 10001, logout succeeds, a payment answers unpaid, exit asks the game for its own exit
// page, the platform has no config, and the SDK has no forum, centre or customer service page. Answers go to
// callbackImp on the caller's thread, before the call returns.
using System;
using System.Collections.Generic;
using System.Text;

namespace SuperSDKForUnity3D
{
    public class SuperSDKOpenApi
    {
        static readonly SuperSDKOpenApi s_Instance = new SuperSDKOpenApi();

        public ICallBackManager callbackImp;

        readonly List<SuperSDKCall> m_Calls = new List<SuperSDKCall>();

        public static SuperSDKOpenApi getInstance()
        {
            return s_Instance;
        }

        // A copy of the calls made so far, oldest first.
        public List<SuperSDKCall> Calls
        {
            get
            {
                lock (m_Calls)
                {
                    return new List<SuperSDKCall>(m_Calls);
                }
            }
        }

        public void ClearCalls()
        {
            lock (m_Calls)
            {
                m_Calls.Clear();
            }
        }

        void Record(string name)
        {
            lock (m_Calls)
            {
                m_Calls.Add(new SuperSDKCall(name));
            }
        }

        public void Init(ICallBackManager callback)
        {
            Record("Init");
            callbackImp = callback;
            callbackImp.OnInit(SuperSDK.ACTION_RESULT_SUCCEED, string.Empty, 0);
        }

        public void Login()
        {
            Record("Login");
            if (callbackImp == null)
                return;
            string ticket = Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"osdk_user_id\":\"10001\"}"));
            string msg = "{\"userinfo\":{\"user_id\":\"10001\"},\"data\":{},\"osdk_ticket\":\"" + ticket + "\"}";
            callbackImp.OnLogin(SuperSDK.ACTION_RESULT_SUCCEED, msg);
        }

        public void Logout(GameData gameData)
        {
            Record("Logout");
            if (callbackImp != null)
                callbackImp.OnLogout(SuperSDK.ACTION_RESULT_SUCCEED, string.Empty, SuperSDK.ACTION_RESULT_LOGOUT);
        }

        public void Pay(float amount, string productId, string productName, string productDesc, string pointRate,
            string pointName, string orderTitle, string customData, GameData gameData)
        {
            Record("Pay");
            if (callbackImp != null)
                callbackImp.OnPayFinished(SuperSDK.ACTION_RESULT_FAILED, "unpaid");
        }

        public void Exit()
        {
            Record("Exit");
            if (callbackImp != null)
                callbackImp.OnExit(SuperSDK.ACTION_RESULT_SHOW_SDK_EXIT_UI, string.Empty);
        }

        public void CallSpecial(string functionName, string functionParam)
        {
            Record("CallSpecial");
        }

        public string GetPlatformConfig(string keyName, string defaultValue)
        {
            return defaultValue;
        }

        public void StatBAInfo(string eventId, BAStatType type, Dictionary<string, string> info)
        {
            Record("StatBAInfo");
        }

        public void StatisticsOnCustomEvent(string eventId, Dictionary<string, string> info)
        {
            Record("StatisticsOnCustomEvent");
        }

        public void AdEvent(string eventId, Dictionary<string, string> extras)
        {
            Record("AdEvent");
        }

        public void OnGameInitEnd()
        {
            Record("OnGameInitEnd");
        }

        public void OnGameCheckVersionBegin()
        {
            Record("OnGameCheckVersionBegin");
        }

        public void OnGameCheckVersionEnd(bool success)
        {
            Record("OnGameCheckVersionEnd");
        }

        public void OnEnterLoginView()
        {
            Record("OnEnterLoginView");
        }

        public void OnEnterGame(GameData gameData)
        {
            Record("OnEnterGame");
        }

        public void OnCreatRole(GameData gameData)
        {
            Record("OnCreatRole");
        }

        public void OnOpenMainPage(GameData gameData)
        {
            Record("OnOpenMainPage");
        }

        public void OnLevelUp(GameData gameData)
        {
            Record("OnLevelUp");
        }

        public void OnExitGame(GameData gameData)
        {
            Record("OnExitGame");
        }

        public bool HasForum()
        {
            return false;
        }

        public void OpenForum(GameData gameData)
        {
            Record("OpenForum");
        }

        public bool HasPlatformCenter()
        {
            return false;
        }

        public void OpenPlatformCenter(GameData gameData)
        {
            Record("OpenPlatformCenter");
        }

        public bool HasCustomerService()
        {
            return false;
        }

        public void EnterCustomerService(GameData gameData)
        {
            Record("EnterCustomerService");
        }
    }
}
