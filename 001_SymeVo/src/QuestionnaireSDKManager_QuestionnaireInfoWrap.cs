/*
 * Exposes the nested QuestionnaireSDKManager.QuestionnaireInfo type to Lua scripts through the
 * ToLua binding layer. Register is called with a LuaState and adds a Lua class whose table holds a
 * zero-argument constructor, a type query, a tostring hook and a getter/setter pair for each
 * string field. Each getter and setter is a static native callback that reads its target object
 * from Lua stack slot 1, works on the matching field, and turns any C# exception into a Lua error.
 * The callbacks hold no state of their own; the only shared value is the cached Type in classType.
 */
using System;
using LuaInterface;

public class QuestionnaireSDKManager_QuestionnaireInfoWrap
{
	/// <summary>
	/// Binds the type to the given LuaState. Every RegFunction and RegVar call must sit between
	/// BeginClass and EndClass so that it lands in this class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registering System.Object as the base type lets lookups that miss on this class fall
		// back to members bound for the base type.
		L.BeginClass(typeof(QuestionnaireSDKManager.QuestionnaireInfo), typeof(System.Object));
		L.RegFunction("New", _CreateQuestionnaireSDKManager_QuestionnaireInfo);
		L.RegFunction("GetClassType", GetClassType);
		// Binds Lua's __tostring metamethod to ToLua's shared helper, so tostring(info) in Lua
		// gives a text form of the C# object.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading info.appid in Lua runs get_appid and
		// assigning to it runs set_appid. The same pattern repeats for the other ten fields.
		L.RegVar("appid", get_appid, set_appid);
		L.RegVar("qnid", get_qnid, set_qnid);
		L.RegVar("sid", get_sid, set_sid);
		L.RegVar("sname", get_sname, set_sname);
		L.RegVar("rid", get_rid, set_rid);
		L.RegVar("rname", get_rname, set_rname);
		L.RegVar("timeline", get_timeline, set_timeline);
		L.RegVar("did", get_did, set_did);
		L.RegVar("os", get_os, set_os);
		L.RegVar("custom_data", get_custom_data, set_custom_data);
		L.RegVar("sign", get_sign, set_sign);
		// Closes the class table opened by BeginClass.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as a callback that native Lua code can invoke. AOT
	/// targets need it to build the native entry point.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateQuestionnaireSDKManager_QuestionnaireInfo(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed. For example, Info.New() yields
			// 0 and builds an object, while Info.New("x") yields 1 and is rejected.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				QuestionnaireSDKManager.QuestionnaireInfo obj = new QuestionnaireSDKManager.QuestionnaireInfo();
				// The new object is pushed onto the Lua stack. The return value of 1 tells Lua how
				// many results the call produced.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count other than zero raises a Lua error with this message, because
				// the type is only bound with a parameterless constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: QuestionnaireSDKManager.QuestionnaireInfo.New");
			}
		}
		catch(Exception e)
		{
			// Converts a C# exception thrown during construction into a Lua error, so it does not
			// unwind through native frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from classType, so Lua code can get the C# type without creating
		// an instance.
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_appid(IntPtr L)
	{
		// o is declared outside the try so the catch block can tell whether slot 1 held nil. When
		// it did, the error reads "attempt to index ... on a nil value" in place of the raw
		// exception text.
		object o = null;

		try
		{
			// For a field read, slot 1 holds the object being indexed.
			o = ToLua.ToObject(L, 1);
			// If slot 1 holds an object of another type, this cast throws InvalidCastException,
			// and the catch reports its message.
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			// A nil receiver leaves obj null, so this field access throws. The catch then reports
			// the nil-index message.
			string ret = obj.appid;
			LuaDLL.lua_pushstring(L, ret);
			// Returns one value, the field's string, to the Lua caller.
			return 1;
		}
		catch(Exception e)
		{
			// This chooses between the two error texts: the fixed nil-index message when o is
			// null, and the exception's own message otherwise.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index appid on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_qnid(IntPtr L)
	{
		object o = null;

		try
		{
			// The same receiver-in-slot-1 and exception pattern as get_appid applies to this
			// getter and to the other nine.
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string ret = obj.qnid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index qnid on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string ret = obj.sid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sid on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sname(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string ret = obj.sname;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sname on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string ret = obj.rid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rid on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rname(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string ret = obj.rname;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rname on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeline(IntPtr L)
	{
		object o = null;

		try
		{
			// As with the other getters, the field's string is pushed unchanged. This binding does
			// no parsing or formatting of the value.
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string ret = obj.timeline;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index timeline on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_did(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string ret = obj.did;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index did on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_os(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string ret = obj.os;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index os on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_custom_data(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string ret = obj.custom_data;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index custom_data on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sign(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string ret = obj.sign;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sign on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_appid(IntPtr L)
	{
		object o = null;

		try
		{
			// In a field write, slot 1 holds the object being assigned to, and slot 2 holds the
			// new value.
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			// The value is converted before the assignment. If the conversion throws, the field
			// keeps its previous value.
			string arg0 = ToLua.CheckString(L, 2);
			obj.appid = arg0;
			// Setters return 0 because an assignment yields no values to Lua.
			return 0;
		}
		catch(Exception e)
		{
			// A failed assignment on a nil receiver gets the same nil-index message as a read.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index appid on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_qnid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			// Same receiver, value and error pattern as set_appid; only the target field differs.
			string arg0 = ToLua.CheckString(L, 2);
			obj.qnid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index qnid on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.sid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sid on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sname(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.sname = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sname on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.rid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rid on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rname(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.rname = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rname on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeline(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			// As with every other setter, the converted string is stored exactly as it arrived.
			string arg0 = ToLua.CheckString(L, 2);
			obj.timeline = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index timeline on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_did(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.did = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index did on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_os(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.os = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index os on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_custom_data(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			// Whatever string Lua supplies is assigned unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.custom_data = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index custom_data on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sign(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			QuestionnaireSDKManager.QuestionnaireInfo obj = (QuestionnaireSDKManager.QuestionnaireInfo)o;
			// The value is read from slot 2 and converted before the field is touched, as in every
			// other setter.
			string arg0 = ToLua.CheckString(L, 2);
			obj.sign = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sign on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Type is looked up once when the class initializes, and GetClassType reuses it on every
	/// call.
	/// </summary>
	static Type classType = typeof(QuestionnaireSDKManager.QuestionnaireInfo);
}
