/// <summary>
/// Exposes the PelnoLor.Timer component to Lua scripts through the ToLua binding layer. Register
/// declares the class with MonoBehaviour as its base and binds Lua names to the static functions
/// below: method wrappers, an equality metamethod, and a getter/setter pair for each exposed field.
/// Every function reads its arguments from the Lua stack at L, with the Timer instance in slot 1.
/// It then calls or reads the matching Timer member, pushes any result, and returns how many values
/// it pushed. Exceptions are caught inside each function and turned into Lua errors by
/// toluaL_exception, so no exception leaves a wrapper.
/// </summary>
public class PelnoLor_TimerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Giving MonoBehaviour as the base type links this class to that base's registered
		// members, so Lua lookups not found on Timer can resolve there. The null name leaves the
		// Lua-visible name to the binding layer's default.
		L.BeginClass(typeof(PelnoLor.Timer), typeof(UnityEngine.MonoBehaviour), null);
		// Method wrappers expect the instance in stack slot 1, so Lua code calls them with colon
		// syntax, for example timer:IsFinish(); a dot call without the instance fails the
		// argument-count check.
		L.RegFunction("SetCheckTime", SetCheckTime);
		L.RegFunction("InitData", InitData);
		L.RegFunction("InitDataWithStr", InitDataWithStr);
		L.RegFunction("CurTime", CurTime);
		L.RegFunction("IsFinish", IsFinish);
		L.RegFunction("SetStop", SetStop);
		L.RegFunction("Update", Update);
		L.RegFunction("GetClassType", GetClassType);
		// __eq makes Lua's == between two Timer userdata use UnityEngine.Object equality instead
		// of raw reference comparison.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar binds a field name to a getter and a setter, so every field listed here is
		// both readable and writable from Lua.
		L.RegVar("text", get_text, set_text);
		L.RegVar("format", get_format, set_format);
		L.RegVar("m_IsFinish", get_m_IsFinish, set_m_IsFinish);
		L.RegVar("sweepTime", get_sweepTime, set_sweepTime);
		L.RegVar("luaTime", get_luaTime, set_luaTime);
		L.RegVar("exType", get_exType, set_exType);
		L.RegVar("exText", get_exText, set_exText);
		L.RegVar("isNum", get_isNum, set_isNum);
		L.RegVar("callBack", get_callBack, set_callBack);
		L.RegVar("callBack2", get_callBack2, set_callBack2);
		L.RegVar("TimerType", get_TimerType, set_TimerType);
		L.RegVar("TotalTime", get_TotalTime, set_TotalTime);
		L.RegVar("DisplayTimer", get_DisplayTimer, set_DisplayTimer);
		L.RegVar("LeftTime", get_LeftTime, set_LeftTime);
		L.RegVar("Delay", get_Delay, set_Delay);
		// EndClass closes the registration that BeginClass opened; RegFunction and RegVar calls
		// are valid only between the two.
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// classType is a static field initialised when the class is first used, so it is already
		// set whenever Lua can call this function.
		LuaInterface.ToLua.Push(L, classType);
		// The return value is the count of results pushed for Lua; 1 means the Type object alone.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetCheckTime(System.IntPtr L)
	{
		try
		{
			// Exactly three stack slots are required: the Timer, an integer, and a Lua function.
			// Any other count raises an error caught below.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelnoLor.Timer obj = (PelnoLor.Timer)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.Timer));
			// luaL_checknumber yields a double, and the cast truncates toward zero: 2.9 becomes 2
			// and -2.9 becomes -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// CheckLuaFunction rejects a non-function value in slot 3 before the Timer is touched,
			// so a bad call leaves the Timer unchanged.
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.SetCheckTime(arg0, arg1);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			// toluaL_exception raises the caught exception as a Lua error; its return value is
			// passed through as this function's result count.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitData(System.IntPtr L)
	{
		try
		{
			// Six slots are expected: the Timer, then five arguments in the order the Timer's
			// InitData takes them.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			PelnoLor.Timer obj = (PelnoLor.Timer)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.Timer));
			// CheckUnityObject requires slot 2 to hold a UnityEngine.UI.Text. A value of another
			// type raises an error here, before any of the numeric arguments are read.
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Text));
			// Slots 3 and 6 are truncated to int and slots 4 and 5 stay double. A Lua value of 1.5
			// in slot 3 reaches InitData as 1, but in slot 4 it arrives as 1.5.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			double arg2 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			double arg3 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			obj.InitData(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitDataWithStr(System.IntPtr L)
	{
		try
		{
			// Seven slots are expected. The extra string in slot 3 moves the numeric arguments one
			// slot to the right compared with InitData.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			PelnoLor.Timer obj = (PelnoLor.Timer)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.Timer));
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Text));
			// CheckString raises an error unless slot 3 holds a value the binding layer accepts as
			// a string.
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// As in InitData, the first and last numeric arguments are truncated to int and the
			// two middle ones stay double.
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			double arg3 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			double arg4 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			obj.InitDataWithStr(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CurTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.Timer));
			// The double result is pushed unchanged as a Lua number, so Lua sees the full
			// precision.
			double o = obj.CurTime();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsFinish(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.Timer));
			// The C# bool becomes a Lua boolean, so Lua can use it directly in an if test.
			bool o = obj.IsFinish();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetStop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelnoLor.Timer obj = (PelnoLor.Timer)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.Timer));
			// luaL_checkboolean requires an actual boolean in slot 2. It is stricter than Lua
			// truthiness, so passing nil or 0 here raises an error.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetStop(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.Timer));
			// Only the instance is taken, and nothing is returned to Lua.
			obj.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so a nil operand becomes null rather than
			// an argument error. A value that is not a UnityEngine.Object makes the cast throw,
			// and the catch below reports it.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == applies. A
			// destroyed component therefore compares equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_text(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell whether the receiver itself was nil.
		object o = null;

		try
		{
			// ToObject returns null for a nil receiver. The field access on the next lines then
			// throws, and the catch reports it.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			UnityEngine.UI.Text ret = obj.text;
			// ToLua.Push handles a UnityEngine object reference, so Lua gets the same Text
			// component the Timer holds.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// When the receiver was nil, the message is replaced with Lua's usual "attempt to
			// index ... on a nil value" wording. Otherwise the exception's own message is kept.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index text on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_format(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			string ret = obj.format;
			// The string is pushed with lua_pushstring, which copies it into Lua's own string
			// storage.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index format on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_IsFinish(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			bool ret = obj.m_IsFinish;
			// Reading m_IsFinish here returns the stored field directly. It does not call the
			// IsFinish method.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_IsFinish on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sweepTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			float ret = obj.sweepTime;
			// The float field is widened to double for Lua, and that conversion is exact.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sweepTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_luaTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			double ret = obj.luaTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index luaTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_exType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			int ret = obj.exType;
			// exType is pushed with lua_pushinteger rather than lua_pushnumber, matching its int
			// type.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index exType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_exText(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			string ret = obj.exText;
			// exText follows the same read path as format: a direct field read pushed with
			// lua_pushstring.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index exText on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			bool ret = obj.isNum;
			// isNum is returned as a Lua boolean, the same way as m_IsFinish.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_callBack(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			LuaInterface.LuaFunction ret = obj.callBack;
			// The stored LuaFunction reference is pushed back, so Lua receives the function object
			// held by the Timer.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index callBack on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_callBack2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			LuaInterface.LuaFunction ret = obj.callBack2;
			// callBack2 is a separate field from callBack, and the two are read and written
			// independently.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index callBack2 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TimerType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			PelnoLor.TimerType ret = obj.TimerType;
			// The TimerType enum value is pushed through the binding layer's general Push
			// overload, not as a raw number.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TimerType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TotalTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// TotalTime, DisplayTimer, LeftTime and Delay are all doubles and pass to Lua without
			// any conversion.
			double ret = obj.TotalTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TotalTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DisplayTimer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// DisplayTimer is read straight from the field; nothing here formats or recomputes it.
			double ret = obj.DisplayTimer;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DisplayTimer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LeftTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// LeftTime is also returned exactly as stored, with no recalculation from the other
			// time fields.
			double ret = obj.LeftTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LeftTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Delay(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// Delay is returned as stored.
			double ret = obj.Delay;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Delay on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_text(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Setters resolve the receiver before checking the new value, so a nil receiver is
			// reported with the nil-index message even when the value is also invalid.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// CheckUnityObject requires a Text component in slot 2, so this setter does not accept
			// a Lua value of another type.
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Text));
			obj.text = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index text on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_format(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// CheckString validates the new value before assignment, so a failed check leaves
			// format unchanged.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.format = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index format on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_IsFinish(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// As with SetStop, only a real boolean is accepted. A nil or 0 value raises an error,
			// and m_IsFinish keeps its old value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.m_IsFinish = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_IsFinish on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sweepTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// The Lua double is narrowed to float and rounded to the nearest representable value.
			// For example, 0.1 is stored as 0.100000001490116.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.sweepTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sweepTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_luaTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// luaTime is a double field, so the Lua number is stored without rounding.
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.luaTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index luaTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_exType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// The number is truncated toward zero before storing, so setting exType to 3.7 stores
			// 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.exType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index exType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_exText(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// exText is checked and assigned the same way as format.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.exText = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index exText on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// isNum accepts only a boolean, the same rule as m_IsFinish.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isNum = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_callBack(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// CheckLuaFunction requires a function value in slot 2, and that function reference is
			// what the Timer keeps.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.callBack = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index callBack on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_callBack2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// The same check applies to callBack2; assigning one callback never changes the other.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.callBack2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index callBack2 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TimerType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// The enum value is taken with CheckObject, which requires slot 2 to hold a value the
			// binding layer can convert to TimerType.
			PelnoLor.TimerType arg0 = (PelnoLor.TimerType)LuaInterface.ToLua.CheckObject(L, 2, typeof(PelnoLor.TimerType));
			obj.TimerType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TimerType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TotalTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// TotalTime is stored exactly as given. The setter does not change LeftTime or any
			// other field.
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TotalTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TotalTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_DisplayTimer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// DisplayTimer is assigned directly, with no range check on the value.
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.DisplayTimer = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DisplayTimer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LeftTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// LeftTime is written independently of TotalTime, so Lua can set values that do not
			// agree with each other.
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.LeftTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LeftTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Delay(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.Timer obj = (PelnoLor.Timer)o;
			// Delay accepts any Lua number, including negative values, because the setter does no
			// range check.
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Delay = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Delay on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Type is cached once here so GetClassType can push it without evaluating typeof on every
	/// call.
	/// </summary>
	static System.Type classType = typeof(PelnoLor.Timer);
}
