/*
 * Exposes QuestionnaireSDKManager to Lua with one static method, ResQuestionnaire, plus class type
 * lookup, equality and tostring metamethods. The ResQuestionnaire callback checks its three Lua
 * arguments, forwards them to the static method and pushes nothing back.
 */
using LuaInterface;
using System;
public class QuestionnaireSDKManagerWrap
{
	static public void Register(LuaState L)
	{
		L.BeginClass(typeof(QuestionnaireSDKManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("ResQuestionnaire", ResQuestionnaire);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResQuestionnaire(IntPtr L)
	{
		try
		{
			// The method is static, so no receiver is passed: positions 1 and 2 are the two
			// strings and 3 is the QuestionnaireInfo object.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			QuestionnaireSDKManager.QuestionnaireInfo arg2 = (QuestionnaireSDKManager.QuestionnaireInfo)LuaInterface.ToLua.CheckObject(L, 3, typeof(QuestionnaireSDKManager.QuestionnaireInfo));
			QuestionnaireSDKManager.ResQuestionnaire(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			// Failures in the argument checks or inside ResQuestionnaire itself both surface as a
			// Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	static Type classType = typeof(QuestionnaireSDKManager);
}
