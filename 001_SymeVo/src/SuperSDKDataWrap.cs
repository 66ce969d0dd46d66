/// <summary>
/// Exposes SuperSDKData to Lua through the ToLua binding layer. Register builds one Lua class table
/// holding the methods, a no-argument constructor, a string conversion and twelve read/write string
/// properties plus a read-only Instance. Each entry is a static callback that reads its arguments
/// from the Lua stack and returns how many values it pushed back. The instance callbacks expect the
/// object in stack slot 1 and, for setters or method arguments, the value in slot 2. Managed
/// exceptions are turned into Lua errors instead of escaping the callback. Register must run on a
/// LuaState before any Lua code touches SuperSDKData.
/// </summary>
public class SuperSDKDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table for SuperSDKData with System.Object as its base; every RegFunction
		// and RegVar until EndClass attaches to this table, so registrations must sit between
		// these two calls.
		L.BeginClass(typeof(SuperSDKData), typeof(System.Object), null);
		L.RegFunction("GetPlatFormConfig", GetPlatFormConfig);
		L.RegFunction("ResetData", ResetData);
		// Lua builds objects through SuperSDKData.New(), which is routed to _CreateSuperSDKData
		// rather than to a C# constructor directly.
		L.RegFunction("New", _CreateSuperSDKData);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so Lua reads and writes the property like a
		// field, for example obj.UserId = "abc" runs set_UserId and obj.UserId runs get_UserId.
		L.RegVar("UserId", get_UserId, set_UserId);
		L.RegVar("LoginData", get_LoginData, set_LoginData);
		L.RegVar("RoleId", get_RoleId, set_RoleId);
		L.RegVar("RoleLevel", get_RoleLevel, set_RoleLevel);
		L.RegVar("RoleName", get_RoleName, set_RoleName);
		L.RegVar("ServerId", get_ServerId, set_ServerId);
		L.RegVar("ServerName", get_ServerName, set_ServerName);
		L.RegVar("OsdkUserId", get_OsdkUserId, set_OsdkUserId);
		L.RegVar("GameId", get_GameId, set_GameId);
		L.RegVar("OpId", get_OpId, set_OpId);
		L.RegVar("GameOpId", get_GameOpId, set_GameOpId);
		L.RegVar("Country", get_Country, set_Country);
		// No setter is registered here, so Lua has no callback that writes Instance.
		L.RegVar("Instance", get_Instance, null);
		// Closes the class table; it must come after the last registration.
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a native LuaCSFunction callback; its int result is the number of
	/// values left on the Lua stack for the caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSuperSDKData(System.IntPtr L)
	{
		try
		{
			// The stack height equals the number of arguments Lua passed to New.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the empty-argument form is accepted: New() gives count 0 and pushes a fresh
			// object, while New("x") gives count 1 and raises the error below.
			if (count == 0)
			{
				SuperSDKData obj = new SuperSDKData();
				LuaInterface.ToLua.PushObject(L, obj);
				// One result, the new object, is returned to Lua.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SuperSDKData.New");
			}
		}
		catch (System.Exception e)
		{
			// Any managed exception is converted into a Lua error so it does not cross the native
			// boundary.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached classType field; no stack arguments are read.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPlatFormConfig(System.IntPtr L)
	{
		try
		{
			// Two arguments are required because the method is called with colon syntax:
			// obj:GetPlatFormConfig("name") passes the object and one string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject checks that slot 1 holds a SuperSDKData and raises an error otherwise,
			// before the string in slot 2 is read.
			SuperSDKData obj = (SuperSDKData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SuperSDKData));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.GetPlatFormConfig(arg0);
			// Zero results are reported, so nothing from the call is returned to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetData(System.IntPtr L)
	{
		try
		{
			// Only the object itself is allowed, as in obj:ResetData(); any extra argument is an
			// error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperSDKData obj = (SuperSDKData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SuperSDKData));
			obj.ResetData();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UserId(System.IntPtr L)
	{
		// Declared outside the try so the catch can tell a nil receiver apart from other failures.
		object o = null;

		try
		{
			// ToObject does no type check, unlike CheckObject; a non-SuperSDKData value fails at
			// the cast below, and a nil receiver yields null, so reading the property throws.
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string ret = obj.UserId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// With a nil receiver o stays null and Lua sees "attempt to index UserId on a nil
			// value"; otherwise the exception's own message is used.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UserId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LoginData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			// Follows the same nil-receiver and cast pattern as get_UserId.
			string ret = obj.LoginData;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LoginData on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RoleId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string ret = obj.RoleId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RoleId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RoleLevel(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			// RoleLevel is held as a string, so Lua receives a string value, not a number.
			string ret = obj.RoleLevel;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RoleLevel on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RoleName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string ret = obj.RoleName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RoleName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ServerId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			// ServerId is also a string property and reaches Lua as a string.
			string ret = obj.ServerId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ServerId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ServerName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string ret = obj.ServerName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ServerName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OsdkUserId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			// Same slot-1 receiver read as the other getters; only the property name differs.
			string ret = obj.OsdkUserId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OsdkUserId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_GameId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string ret = obj.GameId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GameId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OpId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			// Same getter pattern; the property value is pushed as a Lua string.
			string ret = obj.OpId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OpId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_GameOpId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string ret = obj.GameOpId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GameOpId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Country(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			// Last of the string getters, following the same pattern.
			string ret = obj.Country;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Country on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			// Instance is static, so no receiver is read from the stack; whatever
			// SuperSDKData.Instance returns is pushed.
			LuaInterface.ToLua.PushObject(L, SuperSDKData.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			// No receiver is involved here, so the exception is reported without a nil-value
			// message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UserId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			// The new value comes from slot 2; CheckString raises an error on an unsuitable value,
			// and the property is assigned only after it returns.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.UserId = arg0;
			// A setter pushes nothing, so it reports zero results.
			return 0;
		}
		catch (System.Exception e)
		{
			// As in the getters, a nil receiver gives the "attempt to index" message and any other
			// failure passes its own message through.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UserId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LoginData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.LoginData = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LoginData on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RoleId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RoleId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RoleId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RoleLevel(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			// RoleLevel is written through CheckString, so the Lua value must pass the string
			// check like every other property here.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RoleLevel = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RoleLevel on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RoleName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RoleName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RoleName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ServerId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			// Same setter pattern: receiver in slot 1, new value in slot 2.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ServerId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ServerId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ServerName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ServerName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ServerName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OsdkUserId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			// The receiver is fetched with ToObject before the value is checked, so a nil receiver
			// is recorded in o before any later failure.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.OsdkUserId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OsdkUserId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_GameId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.GameId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GameId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OpId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Same setter pattern as set_UserId.
			obj.OpId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OpId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_GameOpId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.GameOpId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GameOpId on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Country(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperSDKData obj = (SuperSDKData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Last setter, following the same slot-1 and slot-2 pattern.
			obj.Country = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Country on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Initialized once when the class is first used; GetClassType pushes this value to Lua.
	/// </summary>
	static System.Type classType = typeof(SuperSDKData);
}
