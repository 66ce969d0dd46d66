/*
 * Exposes HttpHelper.QuestionnaireDataCtrl to Lua through the ToLua binding layer. Register builds
 * the Lua class table: New maps to the parameterless constructor, and four fields map to getter
 * and setter pairs. Every callback uses the Lua C-function convention: it reads its arguments from
 * the stack of state L and returns how many values it pushed, so getters return 1 and setters
 * return 0. Each callback catches its own exceptions and hands them to toluaL_exception, which
 * raises them as Lua errors. Register must run against a LuaState before Lua code can call
 * QuestionnaireDataCtrl.New or touch its fields.
 */
using LuaInterface;
using System;
using UnityEngine;

public class HttpHelper_QuestionnaireDataCtrlWrap
{
	/// <summary>
	/// Pushed by GetClassType so Lua can obtain the CLR type of the wrapped class.
	/// </summary>
	private static Type classType = typeof(HttpHelper.QuestionnaireDataCtrl);

	public static void Register(LuaState L)
	{
		// All member registrations below must sit between BeginClass and EndClass to land in this
		// class table.
		L.BeginClass(typeof(HttpHelper.QuestionnaireDataCtrl), typeof(object), null);
		L.RegFunction("New", new LuaCSFunction(HttpHelper_QuestionnaireDataCtrlWrap._CreateHttpHelper_QuestionnaireDataCtrl));
		L.RegFunction("GetClassType", new LuaCSFunction(HttpHelper_QuestionnaireDataCtrlWrap.GetClassType));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so a Lua read of obj.qid calls get_qid and an
		// assignment calls set_qid.
		L.RegVar("qid", new LuaCSFunction(HttpHelper_QuestionnaireDataCtrlWrap.get_qid), new LuaCSFunction(HttpHelper_QuestionnaireDataCtrlWrap.set_qid));
		L.RegVar("start_time", new LuaCSFunction(HttpHelper_QuestionnaireDataCtrlWrap.get_start_time), new LuaCSFunction(HttpHelper_QuestionnaireDataCtrlWrap.set_start_time));
		L.RegVar("end_time", new LuaCSFunction(HttpHelper_QuestionnaireDataCtrlWrap.get_end_time), new LuaCSFunction(HttpHelper_QuestionnaireDataCtrlWrap.set_end_time));
		L.RegVar("command", new LuaCSFunction(HttpHelper_QuestionnaireDataCtrlWrap.get_command), new LuaCSFunction(HttpHelper_QuestionnaireDataCtrlWrap.set_command));
		L.EndClass();
	}

	/// <summary>
	/// Lua constructor. With zero arguments on the stack it creates an instance, pushes it and
	/// returns 1. Any other count, for example New(5), raises a Lua error that names the
	/// constructor; no other overload is tried.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateHttpHelper_QuestionnaireDataCtrl(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				HttpHelper.QuestionnaireDataCtrl o = new HttpHelper.QuestionnaireDataCtrl();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HttpHelper.QuestionnaireDataCtrl.New");
			}
		}
		catch (Exception e)
		{
			// Turns the managed exception into a Lua error raised on L, so the failure surfaces in
			// Lua code.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, HttpHelper_QuestionnaireDataCtrlWrap.classType);
		return 1;
	}

	/// <summary>
	/// Getter: slot 1 holds the instance, and the int field is pushed as a Lua integer as the
	/// single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_qid(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 is nil, obj stays null and the cast passes, so the field access throws and
			// the catch reports the nil-index message. A value of another type fails the cast
			// instead, and that exception's message is passed on.
			HttpHelper.QuestionnaireDataCtrl questionnaireDataCtrl = (HttpHelper.QuestionnaireDataCtrl)obj;
			int i = questionnaireDataCtrl.qid;
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index qid on a nil value" : e.Message);
		}
		return result;
	}

	/// <summary>
	/// Same pattern as get_qid, pushing the start_time int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_start_time(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			HttpHelper.QuestionnaireDataCtrl questionnaireDataCtrl = (HttpHelper.QuestionnaireDataCtrl)obj;
			int i = questionnaireDataCtrl.start_time;
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index start_time on a nil value" : e.Message);
		}
		return result;
	}

	/// <summary>
	/// Same pattern as get_qid, pushing the end_time int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_end_time(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			HttpHelper.QuestionnaireDataCtrl questionnaireDataCtrl = (HttpHelper.QuestionnaireDataCtrl)obj;
			int i = questionnaireDataCtrl.end_time;
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index end_time on a nil value" : e.Message);
		}
		return result;
	}

	/// <summary>
	/// Same pattern, but the string field is pushed with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_command(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			HttpHelper.QuestionnaireDataCtrl questionnaireDataCtrl = (HttpHelper.QuestionnaireDataCtrl)obj;
			string str = questionnaireDataCtrl.command;
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index command on a nil value" : e.Message);
		}
		return result;
	}

	/// <summary>
	/// Setter: slot 1 is the instance and slot 2 the new value. luaL_checknumber raises a Lua error
	/// when slot 2 is not a number. The int cast truncates toward zero, so 7.9 stores 7 and -7.9
	/// stores -7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_qid(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			HttpHelper.QuestionnaireDataCtrl questionnaireDataCtrl = (HttpHelper.QuestionnaireDataCtrl)obj;
			int qid = (int)LuaDLL.luaL_checknumber(L, 2);
			questionnaireDataCtrl.qid = qid;
			// Setters push nothing, so zero results are returned.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index qid on a nil value" : e.Message);
		}
		return result;
	}

	/// <summary>
	/// Same conversion as set_qid; assigning 1.5 stores 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_start_time(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			HttpHelper.QuestionnaireDataCtrl questionnaireDataCtrl = (HttpHelper.QuestionnaireDataCtrl)obj;
			int start_time = (int)LuaDLL.luaL_checknumber(L, 2);
			questionnaireDataCtrl.start_time = start_time;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index start_time on a nil value" : e.Message);
		}
		return result;
	}

	/// <summary>
	/// Same conversion as set_qid, applied to end_time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_end_time(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			HttpHelper.QuestionnaireDataCtrl questionnaireDataCtrl = (HttpHelper.QuestionnaireDataCtrl)obj;
			int end_time = (int)LuaDLL.luaL_checknumber(L, 2);
			questionnaireDataCtrl.end_time = end_time;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index end_time on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_command(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			HttpHelper.QuestionnaireDataCtrl questionnaireDataCtrl = (HttpHelper.QuestionnaireDataCtrl)obj;
			// The new command is read from slot 2 through ToLua's string check before it is
			// assigned.
			string command = ToLua.CheckString(L, 2);
			questionnaireDataCtrl.command = command;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index command on a nil value" : e.Message);
		}
		return result;
	}
}
