/// <summary>
/// Binds SymeVo.LuaToggle into ToLua so scripts can call its methods and read or write its
/// handler fields. Each callback returns how many values it pushed onto the Lua stack.
/// </summary>
public class SymeVo_LuaToggleWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, since they fill
	/// the class table that BeginClass opens and EndClass closes. UnityEngine.UI.Toggle is passed
	/// as the base type, and null is passed for the name argument.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SymeVo.LuaToggle), typeof(UnityEngine.UI.Toggle), null);
		L.RegFunction("OnValueChanged", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.OnValueChanged));
		L.RegFunction("OnValueChangedWithIsOn", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.OnValueChangedWithIsOn));
		L.RegFunction("SetSelected", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.SetSelected));
		L.RegFunction("SetUnSelected", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.SetUnSelected));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.GetClassType));
		// Lua's == on two wrapped objects is routed to op_Equality, which compares them as
		// UnityEngine.Object. __tostring is delegated to ToLua's generic op_ToString rather than a
		// wrapper method here.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so both reading the field in Lua and assigning
		// to it cross into C# through the matching get_/set_ callback below.
		L.RegVar("AudioDelegate", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.get_AudioDelegate), new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.set_AudioDelegate));
		L.RegVar("m_LuaTable", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.get_m_LuaTable), new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.set_m_LuaTable));
		L.RegVar("m_OnClickFunc", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.get_m_OnClickFunc), new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.set_m_OnClickFunc));
		L.RegVar("m_OffClickFunc", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.get_m_OffClickFunc), new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.set_m_OffClickFunc));
		// VoidDelegate is registered as a function, not a variable, so Lua can call it to build a
		// VoidDelegate from a Lua function. The result can then be assigned to AudioDelegate.
		L.RegFunction("VoidDelegate", new LuaInterface.LuaCSFunction(SymeVo_LuaToggleWrap.SymeVo_LuaToggle_VoidDelegate));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached classType, so Lua receives the System.Type of SymeVo.LuaToggle as a
		// single value.
		LuaInterface.ToLua.Push(L, SymeVo_LuaToggleWrap.classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnValueChanged(System.IntPtr L)
	{
		try
		{
			// A Lua method call such as toggle:OnValueChanged(true) arrives as two stack slots,
			// self at 1 and the boolean at 2. Any other count throws, and the catch below turns
			// that into a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaToggle));
			bool isOn = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			luaToggle.OnValueChanged(isOn);
			// Zero is returned because the C# method's result, if any, is not pushed back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			// A null message argument leaves the exception's own text as the Lua error message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnValueChangedWithIsOn(System.IntPtr L)
	{
		try
		{
			// Same checks as OnValueChanged; only the invoked method differs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaToggle));
			bool isOn = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			luaToggle.OnValueChangedWithIsOn(isOn);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetSelected(System.IntPtr L)
	{
		try
		{
			// Only self is expected, so a call with any extra argument fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaToggle));
			luaToggle.SetSelected();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetUnSelected(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaToggle));
			luaToggle.SetUnSelected();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either operand may be nil. A non-null
			// value that is not a UnityEngine.Object makes the cast throw, and that surfaces as a
			// Lua error.
			UnityEngine.Object @object = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses Unity's overloaded == for UnityEngine.Object, so a destroyed object
			// compares equal to nil rather than only by reference.
			bool b = @object == object2;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AudioDelegate(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can tell whether the value at slot 1 was
		// nil. If it was, the cast yields null and the field read throws. The catch then reports
		// the "attempt to index ... on a nil value" text instead of the raw exception message.
		object obj = null;
		SymeVo.LuaToggle.VoidDelegate o;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)obj;
			o = luaToggle.AudioDelegate;
			// The cast to System.Delegate selects ToLua's delegate overload of Push.
			LuaInterface.ToLua.Push(L, (System.Delegate)o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AudioDelegate on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_LuaTable(System.IntPtr L)
	{
		object obj = null;
		LuaInterface.LuaTable o;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)obj;
			o = luaToggle.m_LuaTable;
			// Casting to LuaBaseRef selects the Push overload for Lua references, so the stored
			// table comes back to Lua as that table.
			LuaInterface.ToLua.Push(L, (LuaInterface.LuaBaseRef)o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_LuaTable on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_OnClickFunc(System.IntPtr L)
	{
		object obj = null;
		LuaInterface.LuaFunction o;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)obj;
			o = luaToggle.m_OnClickFunc;
			// Same pattern as get_m_LuaTable, applied to the m_OnClickFunc reference.
			LuaInterface.ToLua.Push(L, (LuaInterface.LuaBaseRef)o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_OnClickFunc on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_OffClickFunc(System.IntPtr L)
	{
		object obj = null;
		LuaInterface.LuaFunction o;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)obj;
			o = luaToggle.m_OffClickFunc;
			// Same pattern again, for m_OffClickFunc.
			LuaInterface.ToLua.Push(L, (LuaInterface.LuaBaseRef)o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_OffClickFunc on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AudioDelegate(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)obj;
			SymeVo.LuaToggle.VoidDelegate audioDelegate;
			// Two forms are accepted for the new value. A raw Lua function is wrapped into a
			// VoidDelegate by DelegateFactory. Anything else must already be a VoidDelegate
			// object, for example one built with the VoidDelegate constructor, or CheckObject
			// raises.
			if (LuaInterface.LuaDLL.lua_type(L, 2) != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				audioDelegate = (SymeVo.LuaToggle.VoidDelegate)LuaInterface.ToLua.CheckObject(L, 2, typeof(SymeVo.LuaToggle.VoidDelegate));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// The 'as' cast leaves audioDelegate null if the factory returns some other
				// delegate type, rather than throwing.
				audioDelegate = DelegateFactory.CreateDelegate(typeof(SymeVo.LuaToggle.VoidDelegate), func) as SymeVo.LuaToggle.VoidDelegate;
			}
			luaToggle.AudioDelegate = audioDelegate;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AudioDelegate on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_LuaTable(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)obj;
			// CheckLuaTable rejects a value at slot 2 that is not a table, so m_LuaTable is not
			// assigned in that case.
			LuaInterface.LuaTable luaTable = LuaInterface.ToLua.CheckLuaTable(L, 2);
			luaToggle.m_LuaTable = luaTable;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_LuaTable on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_OnClickFunc(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)obj;
			// Unlike set_AudioDelegate, no delegate conversion happens here. Slot 2 must be a Lua
			// function, and it is stored as a LuaFunction reference on the toggle.
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			luaToggle.m_OnClickFunc = luaFunction;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_OnClickFunc on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_OffClickFunc(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.LuaToggle luaToggle = (SymeVo.LuaToggle)obj;
			// Same check as set_m_OnClickFunc, assigning the off-click handler instead.
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			luaToggle.m_OffClickFunc = luaFunction;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_OffClickFunc on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SymeVo_LuaToggle_VoidDelegate(System.IntPtr L)
	{
		int result;
		try
		{
			// The argument count selects the form. VoidDelegate(f) gives num 1 and builds a
			// delegate calling f alone. VoidDelegate(f, obj) gives num 2 and binds obj as the self
			// table. With three or more arguments the else branch still runs, slot 2 must be a
			// table, and later slots are ignored.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (num == 1)
			{
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(SymeVo.LuaToggle.VoidDelegate), func);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o2 = DelegateFactory.CreateDelegate(typeof(SymeVo.LuaToggle.VoidDelegate), func, self);
				LuaInterface.ToLua.Push(L, o2);
			}
			// Both branches push exactly one delegate, so a single return value is reported.
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Cached once per type and read by GetClassType on every call.
	/// </summary>
	private static System.Type classType = typeof(SymeVo.LuaToggle);
}
