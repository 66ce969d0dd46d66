/// <summary>
/// Exposes ScrollView to Lua through ToLua. Register declares the class with ScrollRect as its base
/// type and binds each Lua-visible name to one of the static callbacks below. Each callback
/// receives the raw Lua state, reads the receiver from stack slot 1 and any argument from slot 2,
/// then calls or reads the matching ScrollView member, pushes any result and returns how many
/// values it pushed. The drag methods and CallBackComplete check the argument count and the
/// receiver's type, while the field accessors take the receiver unchecked and rely on the cast or
/// member access to fail. Every callback turns a thrown exception into a Lua error instead of
/// letting it escape.
/// </summary>
public class ScrollViewWrap
{
    /// <summary>
    /// Cached Type that GetClassType hands to Lua; it is the same type passed to BeginClass.
    /// </summary>
    private static System.Type classType = typeof(ScrollView);

    public static void Register(LuaInterface.LuaState L) {
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass so the names
		// land in this class's table; ScrollRect is named as the base type of the Lua class.
		L.BeginClass(typeof(ScrollView), typeof(UnityEngine.UI.ScrollRect));

		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegFunction("CallBackComplete", CallBackComplete);
		L.RegFunction("GetClassType", GetClassType);
		// __eq is the Lua metamethod for ==, so comparing two wrapped objects in Lua runs
		// op_Equality instead of a raw reference test.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter: reading view.DragDistance
		// in Lua calls get_DragDistance, and assigning it calls set_DragDistance.
		L.RegVar("DragDistance", get_DragDistance, set_DragDistance);
		L.RegVar("WaitTime", get_WaitTime, set_WaitTime);
		L.RegVar("ReboundSpace", get_ReboundSpace, set_ReboundSpace);
		L.RegVar("objTopLeft", get_objTopLeft, set_objTopLeft);
		L.RegVar("objBottomRight", get_objBottomRight, set_objBottomRight);
		L.RegVar("bOnDragEx", get_bOnDragEx, set_bOnDragEx);
		// The last four fields carry Lua values, one table and three functions, so their accessors
		// move LuaTable and LuaFunction references between the stack and the component rather than
		// plain numbers.
		L.RegVar("m_LuaSelf", get_m_LuaSelf, set_m_LuaSelf);
		L.RegVar("m_LuaDragBottomRight", get_m_LuaDragBottomRight, set_m_LuaDragBottomRight);
		L.RegVar("m_LuaDragTopLeft", get_m_LuaDragTopLeft, set_m_LuaDragTopLeft);
		L.RegVar("m_LuaDragTimeOut", get_m_LuaDragTimeOut, set_m_LuaDragTimeOut);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
        // Returns 1 because a Lua C function reports how many values it left on the stack.
        LuaInterface.ToLua.Push(L, classType);
        return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnBeginDrag(System.IntPtr L)
	{
		try
		{
			// Two arguments means the receiver plus the event data, as in a Lua colon call like
			// view:OnBeginDrag(data); any other count fails before anything is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that slot 1 holds a ScrollView, so a wrong receiver fails here
			// with a type error and not at the cast.
			ScrollView obj = (ScrollView)LuaInterface.ToLua.CheckObject(L, 1, typeof(ScrollView));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnBeginDrag(arg0);
			// Returns 0 because the call yields no values to Lua.
			return 0;
		}
		catch(System.Exception e)
		{
			// Turns the C# exception into a Lua error; its result is what the callback returns to
			// the Lua runtime.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDrag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ScrollView obj = (ScrollView)LuaInterface.ToLua.CheckObject(L, 1, typeof(ScrollView));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			// Same shape as OnBeginDrag; only the forwarded ScrollView method differs.
			obj.OnDrag(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnEndDrag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ScrollView obj = (ScrollView)LuaInterface.ToLua.CheckObject(L, 1, typeof(ScrollView));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			// Same checks as the other drag callbacks, forwarding the end-of-drag event.
			obj.OnEndDrag(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CallBackComplete(System.IntPtr L)
	{
		try
		{
			// Only the receiver is expected, so passing an extra argument fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ScrollView obj = (ScrollView)LuaInterface.ToLua.CheckObject(L, 1, typeof(ScrollView));
			obj.CallBackComplete();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. The cast to UnityEngine.Object makes == use Unity's
			// overloaded equality rather than plain reference identity. A value that is not a
			// UnityEngine.Object makes the cast throw, and the catch reports that as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			// Pushes the result as a Lua boolean and reports one return value.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DragDistance(System.IntPtr L)
	{
		// Declared outside the try so the catch can tell whether slot 1 produced an object.
		object o = null;

		try
		{
			// No type check here. If slot 1 yields null, the cast of null succeeds, the member
			// read throws, and the catch reports an index-on-nil message. A receiver of another
			// type throws at the cast, and its own message is used instead.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			int ret = obj.DragDistance;
			// The int goes out as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DragDistance on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WaitTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			float ret = obj.WaitTime;
			// lua_pushnumber takes a double, so the float is widened before Lua sees it.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WaitTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReboundSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			int ret = obj.ReboundSpace;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReboundSpace on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_objTopLeft(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			UnityEngine.GameObject ret = obj.objTopLeft;
			// Reference-typed fields are pushed with ToLua.Push rather than a LuaDLL primitive
			// push.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index objTopLeft on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_objBottomRight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			UnityEngine.GameObject ret = obj.objBottomRight;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index objBottomRight on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bOnDragEx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			bool ret = obj.bOnDragEx;
			// The flag goes out as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bOnDragEx on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_LuaSelf(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			LuaInterface.LuaTable ret = obj.m_LuaSelf;
			// Pushes the stored LuaTable reference back onto the stack.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LuaSelf on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_LuaDragBottomRight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			LuaInterface.LuaFunction ret = obj.m_LuaDragBottomRight;
			// Returns the LuaFunction stored by the matching setter.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LuaDragBottomRight on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_LuaDragTopLeft(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			LuaInterface.LuaFunction ret = obj.m_LuaDragTopLeft;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LuaDragTopLeft on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_LuaDragTimeOut(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// Same pattern as the other function fields; the value pushed is whatever
			// set_m_LuaDragTimeOut last stored.
			LuaInterface.LuaFunction ret = obj.m_LuaDragTimeOut;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LuaDragTimeOut on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DragDistance(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Setters skip CheckArgsCount: slot 1 is the receiver and slot 2 the new value.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// luaL_checknumber rejects non-numbers and yields a double. The int cast truncates
			// toward zero, so 3.9 stores 3 and -2.5 stores -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.DragDistance = arg0;
			// Returns 0 because an assignment pushes nothing.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DragDistance on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WaitTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// The double is narrowed to float, so a value such as 0.1 is stored only to float
			// precision.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WaitTime = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WaitTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ReboundSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// Same truncation as DragDistance: 7.5 from Lua becomes 7.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ReboundSpace = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReboundSpace on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_objTopLeft(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// Unlike the receiver, the new value is type-checked: slot 2 must hold a GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.objTopLeft = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index objTopLeft on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_objBottomRight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// Same GameObject check as set_objTopLeft, applied to the other corner field.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.objBottomRight = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index objBottomRight on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_bOnDragEx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// luaL_checkboolean reads slot 2 as the new flag value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.bOnDragEx = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bOnDragEx on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_LuaSelf(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// CheckLuaTable wraps the table in slot 2 as a LuaTable, which the component then
			// holds.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.m_LuaSelf = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LuaSelf on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_LuaDragBottomRight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// Stores a LuaFunction wrapping slot 2; get_m_LuaDragBottomRight returns this same
			// reference.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.m_LuaDragBottomRight = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LuaDragBottomRight on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_LuaDragTopLeft(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// CheckLuaFunction checks slot 2 before the reference replaces the stored one.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.m_LuaDragTopLeft = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LuaDragTopLeft on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_LuaDragTimeOut(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScrollView obj = (ScrollView)o;
			// Last of the three function setters; it follows the same check-then-assign order.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.m_LuaDragTimeOut = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LuaDragTimeOut on a nil value" : e.Message);
		}
	}
}
