/*
 * Exposes WebSocketSharp.MessageEventArgs to Lua as a read-only view of a received message: its
 * text, raw bytes and opcode. Register registers no constructor, so Lua only sees instances pushed
 * to it from C#. Each getter takes the instance from stack slot 1, pushes one value and turns a
 * nil receiver into an "attempt to index" error.
 */
using System;
using LuaInterface;

public class WebSocketSharp_MessageEventArgsWrap
{
	static Type classType = typeof(WebSocketSharp.MessageEventArgs);

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(WebSocketSharp.MessageEventArgs), typeof(System.EventArgs));
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter leaves all three fields without a write path from Lua.
		L.RegVar("Data", get_Data, null);
		L.RegVar("RawData", get_RawData, null);
		L.RegVar("Type", get_Type, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Data(IntPtr L)
	{
		object o = null;

		try
		{
			// A nil slot 1 leaves o null, so the catch reports indexing Data on nil rather than
			// the cast or null-access message.
			o = ToLua.ToObject(L, 1);
			WebSocketSharp.MessageEventArgs obj = (WebSocketSharp.MessageEventArgs)o;
			System.String ret = obj.Data;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Data on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RawData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			WebSocketSharp.MessageEventArgs obj = (WebSocketSharp.MessageEventArgs)o;
			byte[] ret = obj.RawData;
			// The byte array goes through ToLua.Push, not lua_pushstring as Data does.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RawData on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			WebSocketSharp.MessageEventArgs obj = (WebSocketSharp.MessageEventArgs)o;
			WebSocketSharp.Opcode ret = obj.Type;
			// Opcode is an enum, so it is pushed through the same generic Push as the other
			// non-string values.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Type on a nil value" : e.Message);
		}
	}
}
