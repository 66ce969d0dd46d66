/*
 * Keeps a single persistent component that receives ShareSDK results and forwards them to the
 * game's ShareSdk handler through UGUtil.CallMethod. Init wires five result handlers onto a
 * ShareSDK component that the caller supplies, and GetSDK returns that same component later. Each
 * handler logs the outcome and forwards the request id, the state as an int and the platform type.
 * Share, user-info and friends successes also pass the result table encoded as JSON.
 */
using System;
using System.Collections;
using UnityEngine;
using cn.sharesdk.unity3d;
using PelnoLor;

public class PlatformShare : MonoBehaviour {
	/// <summary>
	/// Created on first access to Instance.
	/// </summary>
	private static PlatformShare mInst = null;
	private PlatformShare()
	{}

	public static PlatformShare Instance
	{
		get 
		{
			// A destroyed component also compares equal to null under Unity's equality, so a new
			// one is created on a new GameObject in that case too.
			if(mInst == null)
			{
				mInst = new GameObject ("PlatformShare").AddComponent<PlatformShare> ();
				// The object survives scene loads, so the handlers wired in Init keep receiving
				// results.
				DontDestroyOnLoad (mInst.gameObject);
			}
			return mInst;
		}

	}

	private ShareSDK ssdk;

	/// <summary>
	/// obj must carry a ShareSDK component. Otherwise GetComponent returns null and the first
	/// handler assignment throws.
	/// </summary>
	public ShareSDK Init(GameObject obj)
	{
		ssdk = obj.GetComponent<ShareSDK>();

		ssdk.authHandler = new ShareSDK.EventHandler(OnAuthResultHandler);
		ssdk.shareHandler= new ShareSDK.EventHandler(OnShareResultHandler);
		ssdk.showUserHandler = new ShareSDK.EventHandler(OnGetUserInfoResultHandler);
		ssdk.getFriendsHandler = new ShareSDK.EventHandler(OnGetFriendsResultHandler);
		ssdk.followFriendHandler = new ShareSDK.EventHandler(OnFollowFriendResultHandler);
		Debugger.Log ("----------------------33333---------------" + ssdk);
		return ssdk;
	}

	/// <summary>
	/// Returns null until Init has run.
	/// </summary>
	public ShareSDK GetSDK()
	{
		return ssdk;
	}
	void Update () {
		// Quits the application whenever Escape is pressed, which on Android is also the back key.
		if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit ();
	}

	void OnAuthResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
	{
		if (state == ResponseState.Success) Debugger.Log ("authorize success !" +"Platform :"+ type);
		else if (state == ResponseState.Fail) Debugger.Log ("fail! throwable stack = " + result ["stack"] + "; error msg = " + result ["msg"]);
		else if (state == ResponseState.Cancel) Debugger.Log ("cancel !");

		// Forwarded for every state. The result table itself is not passed on.
		UGUtil.CallMethod("ShareSdk", "OnAuthHandler", reqID, (int)state, type);
	}

	void OnGetUserInfoResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
	{
		if (state == ResponseState.Success)
		{
			Debugger.Log ("get user info result :");
			string jsonStr = MiniJSON.jsonEncode (result);
			Debugger.Log(jsonStr);
			Debugger.Log ("Get userInfo success !" +"Platform :"+ type);

			// On success the handler gets one extra argument, the JSON text, and returns early.
			// Other states fall through to the shorter call below.
			UGUtil.CallMethod("ShareSdk", "OnGetUserInfoHandler", reqID, (int)state, type, jsonStr);
			return;
		}

		// On failure the result table is expected to hold stack and msg entries for the log.
		if (state == ResponseState.Fail) Debugger.Log ("fail! throwable stack = " + result ["stack"] + "; error msg = " + result ["msg"]);
		else if (state == ResponseState.Cancel) Debugger.Log ("cancel !");
		UGUtil.CallMethod("ShareSdk", "OnGetUserInfoHandler", reqID, (int)state, type);
	}

	void OnShareResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
	{
		if (state == ResponseState.Success) 
		{
			Debugger.Log ("share successfully - share result :");
			string jsonStr = MiniJSON.jsonEncode (result);
			Debugger.Log(jsonStr);
			// Same shape as the user-info handler: the JSON result is passed only on success.
			UGUtil.CallMethod("ShareSdk", "OnShareHandler", reqID, (int)state, type, jsonStr);
			return;
		}

		if (state == ResponseState.Fail) Debugger.Log ("fail! throwable stack = " + result ["stack"] + "; error msg = " + result ["msg"]);
		else if (state == ResponseState.Cancel) Debugger.Log ("cancel !");

		UGUtil.CallMethod("ShareSdk", "OnShareHandler", reqID, (int)state, type);
	}

	void OnGetFriendsResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
	{
		if (state == ResponseState.Success)
		{
			Debugger.Log ("get friend list result :");
			string jsonStr = MiniJSON.jsonEncode (result);
			Debugger.Log(jsonStr);

			// The friend list reaches the handler only as JSON text, and only on success.
			UGUtil.CallMethod("ShareSdk", "OnGetFriendsHandler", reqID, (int)state, type, jsonStr);
			return;
		}

		if (state == ResponseState.Fail) Debugger.Log ("fail! throwable stack = " + result ["stack"] + "; error msg = " + result ["msg"]);
		else if (state == ResponseState.Cancel) Debugger.Log ("cancel !");

		UGUtil.CallMethod("ShareSdk", "OnGetFriendsHandler", reqID, (int)state, type);
	}

	void OnFollowFriendResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
	{
		if (state == ResponseState.Success) Debugger.Log ("Follow friend successfully !");
		else if (state == ResponseState.Fail) Debugger.Log ("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
		else if (state == ResponseState.Cancel) Debugger.Log ("cancel !");

		// Like the auth handler, this one forwards state and type only.
		UGUtil.CallMethod("ShareSdk", "OnFollowFriendHandler", reqID, (int)state, type);
	}
}
