/*
 * Connects the game to the SuperSDK layer in both directions. The instance methods implement
 * ICallBackManager. The SDK calls them with a result code and a message, and they update static
 * flags, GameData and SuperSDKData, send GameEvent tracking events, and pass results on to UI
 * objects through UGUtil.CallMethod or to Lua. The static methods are the outgoing API: they fill
 * GameData with server and role fields and hand that singleton to SuperSDKOpenApi calls. Real-name
 * checks are a round trip: a static method sends CallSpecial with a function name, and the reply
 * comes back in OnCallSpecial, which dispatches on that same name.
 */
using UnityEngine;
using System.Collections;
using System;
using PelnoLor;
using SymeVo;
using SuperSDKForUnity3D;
using SuperSDKForUnity3D.Class;
using System.Collections.Generic;
using PelnoLor.HotUpdate;
using LitJson_2;
	
public class PlatformInterface2 : ICallBackManager
{
	
	/// <summary>
	/// Set to true by OnOpenMainPage and never cleared anywhere in this class.
	/// </summary>
	public static bool ReachMainPage = false;
	/// <summary>
	/// Set to true by a successful logout and cleared again by OnEnterLoginView, so it stays true
	/// only between a logout and the next entry to the login view.
	/// </summary>
	public static bool m_GoToLoginScene = false;
	/// <summary>
	/// Set to true only when init succeeds and no new package is being downloaded. A failed init
	/// clears it. A new-package download leaves it unchanged.
	/// </summary>
	public static bool m_InitSDKSuccess = false;
	/// <summary>
	/// Records that the init callback has run at all, whatever its outcome.
	/// </summary>
	public static bool m_IsInit = false;
	public PlatformInterface2()
	{}

	/// <summary>
	/// Handles the SDK init result. Success always reports the init end and asks for the "extend"
	/// platform config. Unless the type says a new package is being downloaded, it then marks the
	/// SDK ready and starts the game update.
	/// </summary>
	public void OnInit(int code, string msg,int type) {
		Debugger.Log("---------------SuperSDK initCallBack ---------------------");
		Debugger.Log("init code:" + code);
		Debugger.Log("init msg:" + msg);
		// Set before the result code is checked, so a failed init also counts as initialised.
		m_IsInit = true;

		if (code == (int)SuperSDK.ACTION_RESULT_SUCCEED) {
			SuperSDKOpenApi.getInstance().OnGameInitEnd();
			SuperSDKData.Instance.GetPlatFormConfig("extend");
			Debugger.Log("SuperSDK Init Success ");

			// A download-new-pack result is still a success code, but the update is not started
			// and m_InitSDKSuccess keeps its previous value.
			if(type == (int)SuperSDK.ACTION_RESULT_DOWNLOAD_NEWPACK)
			{
				Debugger.Log("DownLoad New Pack From SDK");
			}
			else
			{
				m_InitSDKSuccess = true;
				GameEvent.Instance.SendGameEvent("10", 1);

				// If the object GameManager checks is not loaded yet, the update is skipped here
				// and only a log entry is written.
				if (GameManager.Instance.mCheckObj != null)
				{
					try{

						GameManager.Instance.StartUpdateGame();
					}catch(System.Exception e){
						// A throw from StartUpdateGame is caught so the callback returns normally,
						// and the exception message is sent as a type-8 game event.
						Debugger.LogError("PlatformInterface2  OnInit  failuere" + e.Message);
						GameEvent.Instance.SendGameEvent(e.Message, 8);

					}
				}
				else {
					Debugger.Log("SuperSDK Init But PanelLogo is not Loaded");
				}
			}
		}
		else
		{
			Debugger.LogError("SuperSDK Init Fail ");
			m_InitSDKSuccess = false;
			GameEvent.Instance.SendGameEvent("11", 1);
		}
	}


	public void OnFastLogin(int code, string msg) {}
	public void OnUpdateGuest(int code, string msg) {}


	/// <summary>
	/// Handles the login result. On success it parses msg as JSON, stores the account and login
	/// data in GameData and SuperSDKData, decodes the ticket to get the SDK user id, and then
	/// notifies Lua and the UI.
	/// </summary>
	public void OnLogin(int code, string msg) {
		Debugger.Log("SuperSDK loginCallBack login code:" + code + "login msg:" + msg);
		
		if (code == (int)SuperSDK.ACTION_RESULT_SUCCEED) {
			GameEvent.Instance.SendGameEvent("160", 1);
			ServerList.Instance.SDKLoginSuccess = true;
			Login_Variable.login_code = code;
			// Nothing in this method is wrapped in try. A malformed msg, or a missing
			// userinfo.user_id, data or osdk_ticket key, throws out of the callback before the
			// later steps run.
			JsonData tp1 = JsonMapper.ToObject(msg);
			GameData.getInstance().AccountId = tp1["userinfo"]["user_id"].ToString();
			GameData.getInstance().LoginData = JsonMapper.ToJson(tp1["data"]);

			// ResetData runs before UserId, LoginData and OsdkUserId are assigned below, so those
			// assignments come after whatever the reset clears.
			SuperSDKData.Instance.ResetData();
			SuperSDKData.Instance.GetPlatFormConfig("extend");

			SuperSDKData.Instance.UserId = tp1 ["userinfo"] ["user_id"].ToString();
			SuperSDKData.Instance.LoginData = tp1["data"].ToString();

			Login_Variable.ticket  = tp1["osdk_ticket"].ToString();

			// osdk_ticket is Base64 text. Its bytes are decoded with the platform default encoding
			// and parsed as a second JSON object that holds osdk_user_id.
			byte[] tpbyte = Convert.FromBase64String(Login_Variable.ticket);

			string ticket = System.Text.Encoding.Default.GetString(tpbyte);

			JsonData tpTicket = JsonMapper.ToObject(ticket);
			SuperSDKData.Instance.OsdkUserId = tpTicket["osdk_user_id"].ToString();
			GameEvent.Instance.SendGameEvent("162", 1);
			Debugger.Log("SuperSDKData.Instance.OsdkUserId" + SuperSDKData.Instance.OsdkUserId);
			Debugger.Log("SuperSDK Login Success ");
			Debugger.Log("AccountId is " + GameData.getInstance().AccountId);
			Debugger.Log("UserID is " + SuperSDKData.Instance.UserId);

			Global.isLoginSuccess = true;

			string AccountId = GameData.getInstance().AccountId;

			// Lua receives the user id only when it is non-empty.
			if (!string.IsNullOrEmpty(SuperSDKData.Instance.UserId))
			{
				LuaScriptMgr.Instance.CallLuaFunction("LoginData", "SetCurUserID", SuperSDKData.Instance.UserId);
			}

			// These three UI calls run in this order, and all of them run after
			// Global.isLoginSuccess and the stored ids have been set.
			UGUtil.CallMethod("UGameManager", "SDKLoginCallBack1");
			UGUtil.CallMethod("LoginPanel", "ShowLoginNotice");
			UGUtil.CallMethod("UGameManager", "SDKLoginCallBack");
			// CallLuaFunction returns an array, and only its first element is used as the product
			// name for the reserved_50 tracking key.
			string productName = Convert.ToString(LuaScriptMgr.Instance.CallLuaFunction("Network","ProductName","Network.ProductName")[0]);

			GameEvent.Instance.SetKey("account",GameData.getInstance().AccountId);
			GameEvent.Instance.SetKey("user_id",SuperSDKData.Instance.UserId);
			GameEvent.Instance.SetKey("reserved_50",productName);

			// Sent only when every step above has finished without throwing.
			GameEvent.Instance.SendGameEvent("163", 1);

		} else {
			// On failure only the server-list flag is cleared. Account data from an earlier login
			// is left in place.
			ServerList.Instance.SDKLoginSuccess = false;
			Debugger.LogError("SuperSDK Login Fail ");
			GameEvent.Instance.SendGameEvent("161", 1);
		}
	}

	/// <summary>
	/// The payment result message goes to the recharge UI unchanged, to its success or failure
	/// handler depending on the code.
	/// </summary>
	public void OnPayFinished(int code, string msg) {
		Debugger.Log("---------------SuperSDK payCallBack ---------------------");
		Debugger.Log("pay code:" + code);
		Debugger.Log("pay msg:" + msg);
		if (code == (int)SuperSDK.ACTION_RESULT_SUCCEED) {
			UGUtil.CallMethod("UIPnlRec_Page1RecSolt", "ShowSuccessMsg", msg);
		}
		else{
			UGUtil.CallMethod("UIPnlRec_Page1RecSolt", "ShowFailureMsg", msg);
		}
	}

	/// <summary>
	/// Only a success code is acted on. A switch-login type and a plain logout type both return to
	/// the login scene, reset the GameData dictionary and notify UGameManager. Any other type does
	/// nothing.
	/// </summary>
	public void OnLogout(int code, string msg,int type) {
		Debugger.Log("---------------SuperSDK logoutCallBack ---------------------");
		Debugger.Log("logout code:" + code);
		Debugger.Log("logout msg:" + msg);
		Debugger.Log("logout type:" + type);
		if (code == (int)SuperSDK.ACTION_RESULT_SUCCEED) {
			if(type == (int)SuperSDK.ACTION_RESULT_LOGOUT_SWITCHLOGIN ){
				m_GoToLoginScene = true;
				UGUtil.TurnToLogin();
				GameData.getInstance().DicReset();
				UGUtil.CallMethod("UGameManager", "SDKLogoutCallBack");
			}else if(type ==  (int)SuperSDK.ACTION_RESULT_LOGOUT){
				m_GoToLoginScene = true;
				UGUtil.TurnToLogin();
				GameData.getInstance().DicReset();
				UGUtil.CallMethod("UGameManager", "SDKLogoutCallBack");
			}
		}
	}

	/// <summary>
	/// Handles exit by code rather than by type. SDKSTARTAPP reports the exit to the SDK and quits
	/// the application. SHOW_SDK_EXIT_UI opens the game's exit dialog. Any other code is only
	/// logged.
	/// </summary>
	public void OnExit(int code, string msg) {
		Debugger.Log("---------------SuperSDK exitCallBack ---------------------");
		Debugger.Log("exit code:" + code);
		Debugger.Log("exit msg:" + msg);
		if (code == (int)SuperSDK.ACTION_SDK_RESULT_SDKSTARTAPP) {
			SuperSDKOpenApi.getInstance().OnExitGame(GameData.getInstance());
			Application.Quit();
		}else if(code == (int)SuperSDK.ACTION_RESULT_SHOW_SDK_EXIT_UI){
			UGUtil.CallMethod("UIPnlDialog", "ShowExitPage");
			Debugger.Log("SuperSDK Exit");
		}
	}

	/// <summary>
	/// Treats the JsonData as an IDictionary and checks its keys. For example, {"a":1} with key "a"
	/// gives true.
	/// </summary>
	public bool CheckHasKey(JsonData jsonData, string key)
	{
		if(((IDictionary)jsonData).Contains(key))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Dispatches replies to CallSpecial by function name. A null or unknown name is only logged.
	/// </summary>
	public void OnCallSpecial(string functionName, int code, string msg) {
		Debugger.Log("---------------OnCallSpecial ---------------------msg:" + msg);
		try
		{
			if(functionName != null)
			{
				switch(functionName)
				{
				case "checkReal":
					CheckRealNameAuthenticationCallBack(code, msg);
					break;
				case "realNameAuthentication":
					DoRealNameAuthenticationCallBack(code, msg);
					break;
				// These two names carry no payload, so a JSON object with flag and desc is built
				// here. DoRealNameAuthenticationCallBack then receives a JSON payload with those
				// fields in both cases.
				case "authenticationSuccess":
					JSONObject objTure = new JSONObject();
					objTure.AddField("flag", true);
					objTure.AddField("desc", "authenticationSuccess");
					DoRealNameAuthenticationCallBack(code, objTure.ToString());
					break;
				case "authenticationFaild":
					JSONObject objFalse = new JSONObject();
					objFalse.AddField("flag", false);
					objFalse.AddField("desc", "authenticationFaild");
					DoRealNameAuthenticationCallBack(code, objFalse.ToString());
					break;
				default:
					Debugger.Log ("functionName:" + functionName);
					break;
				}
			}
			else
			{
				Debugger.Log ("functionName:" + functionName);
			}

		}catch(Exception ex){
			// Any exception during dispatch goes to the registered callback's OnExecption with
			// code -1. When no callback is registered, the exception is dropped.
			if (SuperSDKOpenApi.getInstance().callbackImp != null) {
				SuperSDKOpenApi.getInstance().callbackImp.OnExecption(-1, ex.Message);
			}
		}

	}

	public void OnExecption(int code, string msg) {
		Debugger.Log("---------------SuperSDK execptionCallBack ---------------------");
		Debugger.Log("execption code:" + code);
		Debugger.Log("execption msg:" + msg);
		GameEvent.Instance.SendGameEvent("158", 1);
		GameEvent.Instance.SendGameEvent(msg, 8);
	}

	/// <summary>
	/// Passes the module name, function name and raw result straight to the Lua SuperSDK module
	/// without reading them.
	/// </summary>
	public void OnCallBackForV4(string moduleName, string funcName, string result) {
		LuaScriptMgr.Instance.CallLuaFunction("SuperSDK","OnCallBackForV4", moduleName, funcName, result);
	}

	//-------------------------Api------------------------
	//---------------------------------------------------------------
	public static void Login() {
		SuperSDKOpenApi.getInstance().Login();
	}

	/// <summary>
	/// Clears the flag that a logout set, before the SDK is told the login view is showing.
	/// </summary>
	public static void OnEnterLoginView() {
		Debugger.Log("SuperSDK -- OnEnterLoginView");
		m_GoToLoginScene = false;
		SuperSDKOpenApi.getInstance().OnEnterLoginView();
	}

	public static void OnEnterGame() {
		Debugger.Log("SuperSDK -- OnEnterGame");
		SuperSDKOpenApi.getInstance().OnEnterGame(GameData.getInstance());
	}

	/// <summary>
	/// The GameData passed here should already hold the server and role fields from the setters
	/// below. The ad event carries the SDK user id stored at login.
	/// </summary>
	public static void OnCreatRole() {	
		Debugger.Log("SuperSDK -- OnCreatRole    ");
		Debugger.Log("GameData.getInstance().ServerId   " + GameData.getInstance ().ServerId);
		SuperSDKOpenApi.getInstance().OnCreatRole(GameData.getInstance());

		Dictionary<string, string> extras = new Dictionary<string, string>();
		extras.Add("event_value", SuperSDKData.Instance.UserId);
		SuperSDKOpenApi.getInstance().AdEvent("ad_createrole", extras);	
	}

	public static void OnGameCheckVersionBegin() {
		Debugger.Log("SuperSDK -- OnGameCheckVersionBegin");
		SuperSDKOpenApi.getInstance().OnGameCheckVersionBegin();
	}

	public static void OnGameCheckVersionEnd(bool success) {
		Debugger.Log("SuperSDK -- OnGameCheckVersionEnd");
		SuperSDKOpenApi.getInstance().OnGameCheckVersionEnd(success);
	}

	public static void OnOpenMainPage() {
		Debugger.Log("SuperSDK -- OnOpenMainPage");
		ReachMainPage = true;
		SuperSDKOpenApi.getInstance().OnOpenMainPage(GameData.getInstance());
	}

	/// <summary>
	/// Reports GameData.RoleLevel, so SetRoleLevel must run first for the event to carry the new
	/// level.
	/// </summary>
	public static void OnLevelUp() {
		SuperSDKOpenApi.getInstance().OnLevelUp(GameData.getInstance());
		Dictionary<string, string> extras = new Dictionary<string, string>();
		extras.Add("event_value", GameData.getInstance().RoleLevel);
		SuperSDKOpenApi.getInstance().AdEvent("ad_effectivelevel", extras);
	}

	public static void Exit() {
		Debugger.Log("SuperSDK -- Exit");
		SuperSDKOpenApi.getInstance().Exit();
	}

	public static void OnExitGame() {
		Debugger.Log("SuperSDK -- OnExitGame");
		SuperSDKOpenApi.getInstance().OnExitGame(GameData.getInstance());
	}

	/// <summary>
	/// This method and the two after it open their SDK page only when the SDK reports that the
	/// feature exists. Otherwise the call does nothing.
	/// </summary>
	public static void OpenForum() {
		Debugger.Log("SuperSDK -- OpenForum");
		if(SuperSDKOpenApi.getInstance().HasForum())
		{
			SuperSDKOpenApi.getInstance().OpenForum(GameData.getInstance());
		}
	}
	
	public static void OpenPlatformCenter() {
		Debugger.Log("SuperSDK -- OpenPlatformCenter");
		if(SuperSDKOpenApi.getInstance().HasPlatformCenter())
		{
			SuperSDKOpenApi.getInstance().OpenPlatformCenter(GameData.getInstance());
		}
	}

	public static void CustomerService() {
		Debugger.Log("SuperSDK -- EnterCustomerService");
		if(SuperSDKOpenApi.getInstance().HasCustomerService())
		{
			SuperSDKOpenApi.getInstance().EnterCustomerService(GameData.getInstance());
		}
	}
	
	public static bool HasForum() {
		return SuperSDKOpenApi.getInstance().HasForum();
	}
	
	public static bool HasPlatformCenter() {
		return SuperSDKOpenApi.getInstance().HasPlatformCenter();
	}
	
	public static bool HasCustomerService() {
		return SuperSDKOpenApi.getInstance().HasCustomerService();
	}

	public static void SetGameDataKey(string key,string value) {
		GameData.getInstance().SetKey(key, value);
	}
	/*设置创角时间*/
	public static void SetRoleCreateTime(string CreateTime) {
		// Normalises the value through an int. For example, "0042" becomes "42". Text that is not
		// numeric or is outside the int range throws.
		CreateTime = int.Parse(CreateTime).ToString();
		Debugger.Log("SuperSDK -- SetRoleCreateTime" + CreateTime);
		GameData.getInstance().SetKey("roleCreateTime" ,CreateTime);
	}
	/*设置服务器名*/
	public static void SetServerName(string serverName) {
		Debugger.Log("SuperSDK -- SetServerName" + serverName);
		GameData.getInstance().ServerName = serverName;
	}

	/*设置服务器ID*/
	public static void SetServerID(string ServerId) {
		Debugger.Log("SuperSDK -- SetServerID" + ServerId);
		GameData.getInstance().ServerId = ServerId;

		// The server id is stored in three places: the GameData property, the tracking key
		// server_id and the GameData key ServerId.
		GameEvent.Instance.SetKey("server_id",ServerId);
		GameData.getInstance().SetKey("ServerId",GameData.getInstance().ServerId);
	}

	/*设置服务器SPID*/
	public static void SetOPSID(string opsid) {
		Debugger.Log("SuperSDK -- SetOPSID" + opsid);
		GameData.getInstance().OPSID = opsid;

		// The value is mirrored under opSid in both the tracking keys and the GameData keys.
		GameEvent.Instance.SetKey("opSid",opsid);
		GameData.getInstance().SetKey("opSid",GameData.getInstance().OPSID);
	}
	
	/*设置角色名*/
	public static void SetRoleName(string RoleName) {
		Debugger.Log("SuperSDK -- SetRoleName" + RoleName);
		GameData.getInstance().RoleName = RoleName;
	}
	
	/*设置角色等级*/
	public static void SetRoleLevel(string RoleLevel) {

		// Updates the tracking key and GameData, which OnLevelUp then reads.
		GameEvent.Instance.SetKey("level",RoleLevel);
		GameData.getInstance().RoleLevel = RoleLevel;
	}
	
	/*设置角色Id*/
	public static void SetRoleId(string RoleId) {
		Debugger.Log("SuperSDK -- SetRoleId" + RoleId);
        GameEvent.Instance.SetKey("role_guid", RoleId);
		GameData.getInstance().RoleId = RoleId;
    }
	
	public static void Logout() {
		Debugger.Log("SuperSDK -- Logout");
		SuperSDKOpenApi.getInstance().Logout(GameData.getInstance());
	}
	
	/// <summary>
	/// The result of this call arrives later through OnPayFinished.
	/// </summary>
	public static void Pay(float amount,string productId,string productName,string productDesc,
	                       string pointRate,string pointName,string orderTitle, string customData) {
		Debugger.Log("SuperSDK -- Pay productId" + productId + " amount " + amount +  " productName " + productName);
		SuperSDKOpenApi.getInstance().Pay
			(amount,productId,productName,productDesc,
		 pointRate,pointName,orderTitle,customData, GameData.getInstance());
	}
	
	
	public static void CheckRealNameAuthentication()
	{
		Debugger.Log("PlatformInterface2:-----CheckCertification");
		// Sends an empty payload. The reply is handled when the SDK calls OnCallSpecial with
		// "checkReal".
		SuperSDKOpenApi.getInstance().CallSpecial("checkReal", string.Empty);
		
	}
	
	public static void DORealNameAuthentication(string realName, string card)
	{
		Debugger.Log("PlatformInterface2:-----DORealNameAuthentication");
		// The name and card number go to the SDK as a JSON object. The reply comes back through
		// OnCallSpecial as realNameAuthentication, or as one of the two authentication names.
		JSONObject jsonInfo = new JSONObject();
		jsonInfo.AddField("realName", realName);
		jsonInfo.AddField("card", card);
		SuperSDKOpenApi.getInstance().CallSpecial("realNameAuthentication", jsonInfo.ToString());
	}

	/// <summary>
	/// Only a success code reaches the certification panel. Any other code is only logged.
	/// </summary>
	public static void  CheckRealNameAuthenticationCallBack(int code, string msg)
	{
		Debugger.Log("------CheckRealNameAuthenticationCallBack:" + code + " msg:" + msg);

		if (code == (int)SuperSDK.ACTION_RESULT_SUCCEED) 
		{
			UGUtil.CallMethod("UIPnlCertificationDefine", "CheckRealNameAuthenticationCallBack", msg);
		}
		else
		{
			Debug.LogError("CheckRealNameAuthenticationCallBack： code ！= 1");
		}
		
	}
	
	/// <summary>
	/// Passes msg unchanged to the certification panel on success. For the two synthesised cases,
	/// msg is the flag and desc JSON built in OnCallSpecial.
	/// </summary>
	public  void  DoRealNameAuthenticationCallBack(int code, string msg)
	{
		Debug.Log("------CheckRealNameAuthenticationCallBackcode:" + code + " msg:" + msg);
		
		if (code == (int)SuperSDK.ACTION_RESULT_SUCCEED) 
		{
			UGUtil.CallMethod("UIPnlCertificationDefine", "DoRealNameAuthenticationCallBack", msg);
		}
		else
		{
			Debug.LogError("DoRealNameAuthenticationCallBack：code ！= 1");
		}

	}
	
}
