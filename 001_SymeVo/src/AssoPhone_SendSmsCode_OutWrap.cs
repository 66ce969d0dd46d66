/// <summary>
/// Exposes AssoPhone.SendSmsCode_Out to Lua through tolua. Register declares the type with a
/// zero-argument constructor, a class-type query, string conversion, and read-write access to
/// retCode, retMsg and data. Each callback receives the raw Lua state and takes the object from
/// stack slot 1. Setters also take the new value from slot 2. Each callback returns how many values
/// it pushed back. Exceptions thrown inside a callback are turned into Lua errors, and a nil target
/// is reported with a field-specific message.
/// </summary>
public class AssoPhone_SendSmsCode_OutWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every registration below must sit between BeginClass and EndClass so that it is attached
		// to this class.
		L.BeginClass(typeof(AssoPhone.SendSmsCode_Out), typeof(object), null);
		L.RegFunction("New", _CreateAssoPhone_SendSmsCode_Out);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("retCode", get_retCode, set_retCode);
		L.RegVar("retMsg", get_retMsg, set_retMsg);
		L.RegVar("data", get_data, set_data);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAssoPhone_SendSmsCode_Out(System.IntPtr L)
	{
		try
		{
			// Any argument at all, such as New(5), falls into the error branch; only New() builds
			// an object.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				AssoPhone.SendSmsCode_Out obj = new AssoPhone.SendSmsCode_Out();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AssoPhone.SendSmsCode_Out.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_retCode(System.IntPtr L)
	{
		object o = null;

		try
		{
			// If slot 1 is nil, o stays null and the cast succeeds, but reading the field then
			// throws. The catch reports the nil-index message in place of the raw exception text.
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssoPhone.SendSmsCode_Out obj = (AssoPhone.SendSmsCode_Out)o;
			int ret = obj.retCode;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index retCode on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_retMsg(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssoPhone.SendSmsCode_Out obj = (AssoPhone.SendSmsCode_Out)o;
			string ret = obj.retMsg;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index retMsg on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_data(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssoPhone.SendSmsCode_Out obj = (AssoPhone.SendSmsCode_Out)o;
			string ret = obj.data;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index data on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_retCode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssoPhone.SendSmsCode_Out obj = (AssoPhone.SendSmsCode_Out)o;
			// The Lua number is truncated to int, so assigning 3.7 stores 3. A non-number in slot
			// 2 is rejected by luaL_checknumber.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.retCode = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index retCode on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_retMsg(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssoPhone.SendSmsCode_Out obj = (AssoPhone.SendSmsCode_Out)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.retMsg = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index retMsg on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_data(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssoPhone.SendSmsCode_Out obj = (AssoPhone.SendSmsCode_Out)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.data = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index data on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Cached Type object pushed by GetClassType.
	/// </summary>
	static System.Type classType = typeof(AssoPhone.SendSmsCode_Out);
}
