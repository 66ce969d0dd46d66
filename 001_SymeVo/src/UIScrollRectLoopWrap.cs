/*
 * Exposes the UIScrollRectLoop component to Lua through the LuaInterface binding layer. Register
 * must run against a LuaState to build the class table. After that, Lua calls each static callback
 * with the raw state pointer; the callback reads its arguments off the Lua stack with the instance
 * at index 1, forwards them to the component and pushes any result. Method callbacks check
 * argument count and types strictly, while field accessors take index 1 unchecked and report a
 * null target with a nil-index message. Every callback turns a thrown exception into a Lua error.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UIScrollRectLoopWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Everything registered between BeginClass and EndClass lands in this class table.
		// MonoBehaviour is passed as the base type.
		L.BeginClass(typeof(UIScrollRectLoop), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Awake", Awake);
		L.RegFunction("FreshPagePoint", FreshPagePoint);
		L.RegFunction("SetLength", SetLength);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegFunction("MovePage", MovePage);
		L.RegFunction("GetClassType", GetClassType);
		// These metamethods route Lua's == and tostring through op_Equality and the shared ToLua
		// formatter.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading or assigning the field from Lua runs
		// the matching get_ or set_ callback below.
		L.RegVar("m_PageLen", get_m_PageLen, set_m_PageLen);
		L.RegVar("multiPage", get_multiPage, set_multiPage);
		L.RegVar("m_MinPageNum", get_m_MinPageNum, set_m_MinPageNum);
		L.RegVar("m_MaxPageNum", get_m_MaxPageNum, set_m_MaxPageNum);
		L.RegVar("pagePoint", get_pagePoint, set_pagePoint);
		L.RegVar("canUse", get_canUse, set_canUse);
		L.RegVar("m_Callback", get_m_Callback, set_m_Callback);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback of the LuaCSFunction shape, which
	/// ahead-of-time compiled platforms need before native code can call a managed method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type held in classType and returns 1, the number of values left on the stack
		// for Lua.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Lets Lua invoke the component's Awake directly. Exactly one argument, the instance, is
	/// accepted: CheckArgsCount raises an error for any other count, and CheckObject fails if index
	/// 1 is not a UIScrollRectLoop. Returning 0 tells Lua that nothing was pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIScrollRectLoop));
			obj.Awake();
			return 0;
		}
		catch (Exception e)
		{
			// Converts the exception into a Lua error so it does not unwind through the native
			// caller. The value it returns is handed straight back to Lua.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as Awake: the instance is the only argument and there are no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FreshPagePoint(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIScrollRectLoop));
			obj.FreshPagePoint();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the instance plus one number. Any other argument count is rejected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetLength(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollRectLoop obj = (UIScrollRectLoop)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIScrollRectLoop));
			// luaL_checknumber yields a double, and the cast truncates toward zero, so 3.9 from
			// Lua arrives as 3 and -1.5 as -1. A value that is not a number raises a Lua error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLength(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a drag start from Lua. CheckObject verifies that the second argument is a
	/// PointerEventData before the component is called.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollRectLoop obj = (UIScrollRectLoop)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIScrollRectLoop));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnBeginDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirror of OnBeginDrag for the end of a drag, with the same two-argument check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollRectLoop obj = (UIScrollRectLoop)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIScrollRectLoop));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnEndDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int MovePage(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollRectLoop obj = (UIScrollRectLoop)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIScrollRectLoop));
			// The page argument is truncated to int the same way as in SetLength, so 1.8 becomes
			// page 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MovePage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs Lua's == on these objects. Both operands are cast to UnityEngine.Object, so Unity's
	/// overloaded equality applies and a destroyed component compares equal to null. Exactly one
	/// boolean is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Field getters read index 1 with ToObject rather than CheckObject. A value of another type
	/// fails the cast and surfaces as a Lua error carrying the exception's message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_PageLen(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			int ret = obj.m_PageLen;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// If o is still null, index 1 held no object, so the error is worded as indexing a nil
			// value and names the field. Otherwise the original exception message is kept.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_PageLen on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_multiPage(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			bool ret = obj.multiPage;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index multiPage on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_MinPageNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			int ret = obj.m_MinPageNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_MinPageNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_MaxPageNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			int ret = obj.m_MaxPageNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_MaxPageNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_pagePoint(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			PagePoint ret = obj.pagePoint;
			// The cast selects the Push overload for Unity objects rather than the plain object
			// one.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pagePoint on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_canUse(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			bool ret = obj.canUse;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index canUse on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_Callback(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			LuaInterface.LuaFunction ret = obj.m_Callback;
			// Casting to LuaBaseRef selects the overload that pushes a Lua reference, so the
			// stored callback reaches Lua as a function value.
			LuaInterface.ToLua.Push(L, (LuaInterface.LuaBaseRef)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_Callback on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setters read the new value from index 2 and push nothing back. As in SetLength, the number
	/// is truncated to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_PageLen(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_PageLen = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_PageLen on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_multiPage(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			// A boolean is required at index 2, and it is stored as given.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.multiPage = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index multiPage on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_MinPageNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_MinPageNum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_MinPageNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_MaxPageNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_MaxPageNum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_MaxPageNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_pagePoint(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			// CheckUnityObject requires the value at index 2 to be a PagePoint before it is
			// assigned.
			PagePoint arg0 = (PagePoint)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(PagePoint));
			obj.pagePoint = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pagePoint on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_canUse(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.canUse = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index canUse on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_Callback(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectLoop obj = (UIScrollRectLoop)o;
			// The function at index 2 is taken as a LuaFunction and stored on the component,
			// replacing the previous callback.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.m_Callback = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_Callback on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Cached type handed out by GetClassType.
	/// </summary>
	static Type classType = typeof(UIScrollRectLoop);
}
