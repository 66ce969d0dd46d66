/*
 * Forwards calls from Unity game code to a native iOS SDK linked into the app binary, and routes
 * the SDK's answers back to the game. Each public method calls one extern function. Methods that
 * send game state serialize the GameData singleton to JSON. Native results return through one
 * static callback, registered by SetCallBack, which parses a JSON message and dispatches on the
 * event name to SuperSDKOpenApi.getInstance().callbackImp. Until SetCallBack runs, native events
 * have no C# receiver, and every dispatch is skipped while callbackImp is null.
 */
using UnityEngine;
using SuperSDKForUnity3D.Class;
using LitJson;
using System.Runtime.InteropServices;
using AOT;

namespace SuperSDKForUnity3D
{
	public class UnityCallIOS {
		#region 所有函数的引用

		/// <summary>
		/// The "__Internal" library name makes each symbol resolve from the app executable itself,
		/// where the native SDK is statically linked on iOS, rather than from a separate dynamic
		/// library.
		/// </summary>
		[DllImport("__Internal")] private static extern void _login();

		[DllImport("__Internal")] private static extern void _fastLogin();

		[DllImport("__Internal")] private static extern bool _hasFastLogin();

		[DllImport("__Internal")] private static extern int _getLogoutType();

		[DllImport("__Internal")] private static extern void _logout(string gameData);

		[DllImport("__Internal")] private static extern void _pay(int amount, string productId, string productName, string productDesc, string pointRate, string pointName, string orderTitle, string gameData, string payExtra);

		[DllImport("__Internal")] private static extern bool _isGuest();

		[DllImport("__Internal")] private static extern void _upgradeGuest();

        [DllImport("__Internal")] private static extern bool _hasForum();

        [DllImport("__Internal")] private static extern void _openForum(string gameData);

        [DllImport("__Internal")] private static extern bool _hasPersonalCenter();

        [DllImport("__Internal")] private static extern void _openPersonalCenter(string gameData);

        [DllImport("__Internal")] private static extern bool _hasCustomerService();

        [DllImport("__Internal")] private static extern void _openCustomerService(string gameData);

        [DllImport("__Internal")] private static extern bool _hasFloatWindow();

        [DllImport("__Internal")] private static extern void _openFloatWindow(int x, int y, string gameData);

        [DllImport("__Internal")] private static extern void _closeFloatWindow();

        [DllImport("__Internal")] private static extern void _performGameEventOfGameInitEnd();

        [DllImport("__Internal")] private static extern void _performGameEventOfGameCheckVersionBegin();

        [DllImport("__Internal")] private static extern void _performGameEventOfGameCheckVersionEnd(bool result);

        [DllImport("__Internal")] private static extern void _performGameEventOfLoginView();

        [DllImport("__Internal")] private static extern void _performGameEventOfEnterGame(string gameData);

        [DllImport("__Internal")] private static extern void _performGameEventOfOpenMainPage(string gameData);

        [DllImport("__Internal")] private static extern void _performGameEventOfCreateRole(string gameData);

        [DllImport("__Internal")] private static extern void _performGameEventOfLevelUp(string gameData);

        [DllImport("__Internal")] private static extern void _initAdSDK();

        [DllImport("__Internal")] private static extern void _statInit();

        [DllImport("__Internal")] private static extern void _statOnCustomInfo(string customInfo);

        [DllImport("__Internal")] private static extern void _statSetAccountInfo(string accountInfo);

        [DllImport("__Internal")] private static extern void _statError(string errorInfo);

        [DllImport("__Internal")] private static extern void _statDebug(string debugInfo);

        [DllImport("__Internal")] private static extern string _getDeviceId();

        [DllImport("__Internal")] private static extern string _getCollectionData();

        [DllImport("__Internal")] private static extern string _getConfigParam(string keyName, string defaultValue);

        [DllImport("__Internal")] private static extern void _adEvent(string eventId, string eventInfo);

        [DllImport("__Internal")]   private static extern void _opSuperSdkSetShowSDKLog(bool isShow);

        [DllImport("__Internal")]   private static extern void _superSdkCommitStat(bool isCommit);

        [DllImport("__Internal")]   private static extern void _superSdkFlycode(bool isOpen);
		
		[DllImport("__Internal")] private static extern void _callSpecial(int eventId, string functionParam);

        /// <summary>
        /// The delegate is marshaled to native code as a function pointer, which native code later
        /// invokes with an event name and a JSON message.
        /// </summary>
        [DllImport("__Internal")] private static extern void _setCallBack(CCallback cb);

        [DllImport("__Internal")] private static extern void _statBaInfo(string eventId, string eventLabel, string eventInfo);
		#endregion
		/// <summary>
		/// Created by the first getInstance call and returned unchanged by every later call.
		/// </summary>
		private static UnityCallIOS unityCall;

		public static UnityCallIOS getInstance () {
			if (unityCall == null) {
				unityCall = new UnityCallIOS();
			}
			return unityCall;
		}

		/// <summary>
		/// The first argument is the event name, matched case-insensitively in CallbackFunction.
		/// The second is a JSON object string.
		/// </summary>
		public delegate void CCallback(string type, string msg);

        /// <summary>
        /// Holds the registered delegate in a static field so it stays reachable. If it were
        /// garbage collected, the function pointer held by native code would point at a freed
        /// delegate.
        /// </summary>
        private static CCallback cb;

		/// <summary>
		/// The attribute lets an ahead-of-time compiled static method be called from native code.
		/// It is needed because iOS builds cannot generate marshaling stubs at run time.
		/// </summary>
		[AOT.MonoPInvokeCallback(typeof(CCallback))]
		static private void CallbackFunction(string eventName, string msg)
		{
            Debug.Log("Phone call back type：" + eventName);
            Debug.Log("Phone call back msg：" + msg);

            // msg空判断
            if (string.IsNullOrEmpty(msg))
            {
                // A null or empty message ends handling before parsing, so no callback fires for
                // that event, not even for a known event name.
                return;
            }
            try
            {
                // Malformed JSON throws here. The catch below turns it into OnExecption(-1,
                // message).
                JsonData Js = JsonMapper.ToObject(msg);
                // Lowercasing makes event names case-insensitive, so "PayFinished" and
                // "payfinished" select the same case. A null event name throws and is reported
                // through OnExecption.
                switch (eventName.ToLower())
                {
                    // An init message is parsed but nothing is dispatched. OnInit is reached only
                    // through the checkversion case.
                    case "init":
                        break;
                    case "checkversion":
                        // Messages whose type is 100 are dropped, and every other type goes to
                        // OnInit. The explicit (int) casts require integer JSON values, so a
                        // quoted "100" throws and is reported through OnExecption instead.
                        if ((int)Js["type"] != 100 && SuperSDKOpenApi.getInstance().callbackImp != null)
                        {
                            SuperSDKOpenApi.getInstance().callbackImp.OnInit((int)Js["code"], Js["msg"].ToString(), (int)Js["type"]);
                        }
                        break;
                    case "login":
                        if (SuperSDKOpenApi.getInstance().callbackImp != null)
                        {
                            // Converting through ToString accepts a JSON number or a numeric
                            // string, so code 0 and code "0" both give 0. A missing "code" or
                            // "msg" key throws and ends in the catch below.
                            SuperSDKOpenApi.getInstance().callbackImp.OnLogin(System.Convert.ToInt32(Js["code"].ToString()), Js["msg"].ToString());
                        }
                        break;
                    case "logout":
                        if (SuperSDKOpenApi.getInstance().callbackImp != null)
                        {
                            // Logout is the only case besides checkversion that also forwards a
                            // "type" field.
                            SuperSDKOpenApi.getInstance().callbackImp.OnLogout(System.Convert.ToInt32(Js["code"].ToString()), Js["msg"].ToString(), System.Convert.ToInt32(Js["type"].ToString()));
                        }
                        break;
                    case "fastlogin":
                        if (SuperSDKOpenApi.getInstance().callbackImp != null)
                        {
                            SuperSDKOpenApi.getInstance().callbackImp.OnFastLogin(System.Convert.ToInt32(Js["code"].ToString()), Js["msg"].ToString());
                        }
                        break;
                    // The event name is recognized but deliberately produces no callback.
                    case "getorderid":
                        // 目前无调用
                        break;
                    case "payfinished":
                        if (SuperSDKOpenApi.getInstance().callbackImp != null)
                        {
                            SuperSDKOpenApi.getInstance().callbackImp.OnPayFinished(System.Convert.ToInt32(Js["code"].ToString()), Js["msg"].ToString());
                        }
                        break;
                    case "callspecial":
                        if (SuperSDKOpenApi.getInstance().callbackImp != null)
                        {
                            // The "functionName" value is passed first, so one handler can tell
                            // apart replies to different special calls.
                            SuperSDKOpenApi.getInstance().callbackImp.OnCallSpecial(Js["functionName"].ToString(), System.Convert.ToInt32(Js["code"].ToString()), Js["msg"].ToString());
                        }
                        break;
                    case "updateguest":
                        if (SuperSDKOpenApi.getInstance().callbackImp != null)
                        {
                            SuperSDKOpenApi.getInstance().callbackImp.OnUpdateGuest(System.Convert.ToInt32(Js["code"].ToString()), Js["msg"].ToString());
                        }
                        break;
                    // Unknown event names are ignored without any callback.
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while parsing or dispatching is reported the same way, as code -1
                // with the exception message, instead of through the event's own callback.
                if (SuperSDKOpenApi.getInstance().callbackImp != null)
                {
                    SuperSDKOpenApi.getInstance().callbackImp.OnExecption(-1, ex.Message);
                }
            }
        }
        #region 公共接口
		// 登录
		public void Login() {
            // Errors thrown by the native call are caught and reported as OnLogin(-1, message), so
            // the game receives a failed login instead of an exception. FastLogin and Pay follow
            // the same pattern. Every other method lets exceptions reach the caller.
            try
            {
                _login();
            } catch (System.Exception e){
                if (SuperSDKOpenApi.getInstance().callbackImp != null)
                {
                    SuperSDKOpenApi.getInstance().callbackImp.OnLogin(-1, e.Message);
                }
            }
		}
		// 一键登录
		public void FastLogin() {
            try
            {
                _fastLogin();
            }
            catch (System.Exception e)
            {
                if (SuperSDKOpenApi.getInstance().callbackImp != null)
                {
                    SuperSDKOpenApi.getInstance().callbackImp.OnFastLogin(-1, e.Message);
                }
            }
		}

		// 是否支持一键登录
		public bool HasFastLogin() {
			return _hasFastLogin();
		}

		public int GetLogoutType() {
			return _getLogoutType();
		}
		/**
		 * 退出游戏
		 * */
		public void Logout(GameData gameData) {
			// The JSON sent comes from GameData.getInstance(); the gameData argument is not read.
			// The same holds for every method below that takes a GameData.
			_logout(GameData.getInstance().DicToJson());
		}

		/**
		 * 支付
		 * */
		public void Pay(int amount, string productId, string productName, string productDesc, string pointRate, string pointName, string orderTitle, string payExtra, GameData gameData) {
            try
            {
                // The public parameter order differs from the native one. The public method takes
                // payExtra before gameData, while the native function takes the GameData JSON
                // before payExtra.
                _pay(amount, productId, productName, productDesc, pointRate, pointName, orderTitle, GameData.getInstance().DicToJson(), payExtra);
            }
            catch (System.Exception e)
            {
                if (SuperSDKOpenApi.getInstance().callbackImp != null)
                {
                    SuperSDKOpenApi.getInstance().callbackImp.OnPayFinished(-1, e.Message);
                }
            }
		}

        /** 是否含有论坛 */
        public bool HasForum() {
            // Returns the native answer as is. Call it before OpenForum to decide whether forum UI
            // should be offered.
            return _hasForum();
        }

        /** 打开论坛 */
        public void OpenForum(GameData gameData) {
            _openForum(GameData.getInstance().DicToJson());
        }

        /** 是否含有平台中心 */
        public bool HasPlatformCenter() {
            // Queries the native personal center, which this class exposes under the name platform
            // center.
            return _hasPersonalCenter();
        }

        /** 打开平台中心 */
        public void EnterPlatformCenter(GameData gameData) {
            _openPersonalCenter(GameData.getInstance().DicToJson());
        }

        /** 是否含有客户中心 */
        public bool HasCustomerService() {
            return _hasCustomerService();
        }

        /** 打开客服中心 */
        public void EnterCustomerService(GameData gameData) {
            _openCustomerService(GameData.getInstance().DicToJson());
        }

        /** 是否含有悬浮窗 */
        public bool HasFloatWindow() {
            return _hasFloatWindow();
        }

        /** 打开悬浮窗 */
        public void OpenFloatWindow(int x, int y, GameData gameData) {
            // The x and y coordinates are passed to native code unchanged. Their units and origin
            // are decided there.
            _openFloatWindow(x, y, GameData.getInstance().DicToJson());
        }

        /** 关闭悬浮窗 */
        public void CloseFloatWindow() {
            _closeFloatWindow();
        }

		/** 发送游戏事件 游戏初始化结束 */
        public void PerformGameEventOfGameInitEnd() {
            // Takes no game state, unlike the later game events that send GameData JSON.
            _performGameEventOfGameInitEnd();
        }

		/** 发送游戏事件 游戏开始更新资源 */
        public void PerformGameEventOfGameCheckVersionBegin() {
            _performGameEventOfGameCheckVersionBegin();
        }

		/** 发送游戏事件 游戏更新资源结束 */
        public void PerformGameEventOfGameCheckVersionEnd(bool result) {
            // The result flag reports to native code whether the resource update succeeded.
            _performGameEventOfGameCheckVersionEnd (result);
        }

		/** 发送游戏事件 展示登录 */
        public void PerformGameEventOfLoginView() {
            _performGameEventOfLoginView();
        }

		/** 发送游戏事件 进入游戏 */
        public void PerformGameEventOfEnterGame(GameData gameData) {
            // Sends the current GameData singleton as JSON along with the enter-game event.
            _performGameEventOfEnterGame(GameData.getInstance().DicToJson());
        }

		/** 发送游戏事件 打开主页 */
        public void PerformGameEventOfOpenMainPage(GameData gameData) {
            _performGameEventOfOpenMainPage(GameData.getInstance().DicToJson());
        }

		/** 发送游戏事件 创建角色 */
        public void PerformGameEventOfCreateRole(GameData gameData) {
            _performGameEventOfCreateRole(GameData.getInstance().DicToJson());
        }

		/** 发送游戏事件 角色升级 */
        public void PerformGameEventOfLevelUp(GameData gameData) {
            _performGameEventOfLevelUp(GameData.getInstance().DicToJson());
        }

		/** 初始化统计 */
        public void StatInit() {
            // Starts native statistics. The Stat methods below pass their strings through
            // unchanged.
            _statInit();
        }

		/** 统计设置账号信息 */
		public void StatSetAccountInfo(string accountInfo) {
            // The accountInfo string goes to native code exactly as the caller built it.
            _statSetAccountInfo(accountInfo);
        }

		/** 统计自定义信息 */
		public void StatOnCustomInfo(string customInfo) {
            _statOnCustomInfo(customInfo);
        }

		/** 统计自定义信息 */
		public void StatBAInfo(string eventId, string eventLabel, string eventInfo) {
            // Forwards three separate strings: an event id, a label and info.
            _statBaInfo(eventId, eventLabel, eventInfo);
        }

		/** 统计错误信息 */
		public void StatError(string errorInfo) {
            _statError(errorInfo);
        }

		/** 统计debug信息 */
		public void StatDebug(string debugInfo) {
            _statDebug(debugInfo);
        }

		/** 初始化广告SDK */
		public void InitAdSDK() {
            _initAdSDK();
        }

		/** 发送广告事件 */
		public void AdEvent(string eventId, string eventInfo) {
            _adEvent(eventId, eventInfo);
        }

		/** 获取设备UUID */
		public string GetDeviceUUID() {
            // Returns whatever string native code produces for the device id.
            return _getDeviceId();
        }

		/** 获取收集的数据 */
		public string GetCollectionData() {
            // Returns the native collection data as a raw string, without parsing it.
            return _getCollectionData();
        }

		/** 是否是游客 */
		public bool IsGuest() {
            // Answers synchronously from native code, with no callback involved.
            return _isGuest();
        }

		/** 游客升级 */
		public void UpgradeGuest() {
            // A result, if native code sends one under the event name updateguest, reaches
            // OnUpdateGuest.
            _upgradeGuest();
        }

		/** wap渠道获取平台参数 */
		public string GetPlatformConfig(string keyName, string defaultValue) {
            // defaultValue is handed to native code, which decides what to return when keyName is
            // not found.
            return _getConfigParam(keyName, defaultValue);
        }


		/** 开关本地SDK日志 */
		public void OPSuperSdkSetShowSDKLog(bool isShow) {
			// Turns native SDK logging on or off. It does not affect the Debug.Log calls in
			// CallbackFunction.
			_opSuperSdkSetShowSDKLog(isShow);
		}

		/** 开关统计SDK */
		public void SuperSdkCommitStat(bool isCommit) {
			// Passes a flag that switches native statistics submission.
			_superSdkCommitStat(isCommit);
		}
		
		/** 开关飞码网络请求 */
		public void SuperSdkFlycode(bool isOpen) {
			// Passes a flag to native code controlling its flycode network requests.
			_superSdkFlycode(isOpen);
		}

        /** 调用特殊方法 */
        public void CallSpecial(int eventId, string funParam) {
            // A reply, if native code sends one under the event name callspecial, reaches
            // OnCallSpecial together with its functionName.
            _callSpecial(eventId, funParam);
        }
        
        #endregion
        // 注册IOS回调方法
        public void SetCallBack() 
		{
            Debug.Log("SuperSDK UnityCallIOS SetCallBack To C++");
            // Storing the delegate in the static field before handing it over keeps it alive for
            // as long as native code may call it. Calling SetCallBack again replaces the stored
            // delegate.
            cb = new UnityCallIOS.CCallback(UnityCallIOS.CallbackFunction);
            // Registers the callback with native code, so this call must come before native events
            // are expected.
            _setCallBack (cb);
		}
	}
}
