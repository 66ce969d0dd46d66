/*
 * Exposes UIScrollRectMuti to Lua in the same way: Register builds its class table, and each
 * callback reads the instance from stack index 1, forwards to the component and converts
 * exceptions into Lua errors. Lua can drive dragging and paging through OnBeginDrag, OnEndDrag and
 * MovePage. It can also read or replace the MovePageCallBack Lua function the component holds.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UIScrollRectMutiWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Lua sees only the members registered between BeginClass and EndClass here.
		L.BeginClass(typeof(UIScrollRectMuti), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegFunction("MovePage", MovePage);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("MovePageCallBack", get_MovePageCallBack, set_MovePageCallBack);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			// Requires exactly the instance and a PointerEventData. Any other count or type raises
			// a Lua error before the component is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollRectMuti obj = (UIScrollRectMuti)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIScrollRectMuti));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnBeginDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollRectMuti obj = (UIScrollRectMuti)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIScrollRectMuti));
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
			UIScrollRectMuti obj = (UIScrollRectMuti)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIScrollRectMuti));
			// The page arrives as a Lua number and is truncated toward zero, so 2.5 selects page
			// 2.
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
	/// Compares through UnityEngine.Object equality, so a destroyed component compares equal to
	/// null. One boolean is pushed.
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

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MovePageCallBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectMuti obj = (UIScrollRectMuti)o;
			LuaInterface.LuaFunction ret = obj.MovePageCallBack;
			LuaInterface.ToLua.Push(L, (LuaInterface.LuaBaseRef)ret);
			return 1;
		}
		catch (Exception e)
		{
			// A null o means index 1 held no object, so the error reads as indexing a nil value
			// and names MovePageCallBack.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MovePageCallBack on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_MovePageCallBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollRectMuti obj = (UIScrollRectMuti)o;
			// The Lua function at index 2 replaces the stored callback, and nothing is pushed
			// back.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.MovePageCallBack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MovePageCallBack on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Type pushed by GetClassType.
	/// </summary>
	static Type classType = typeof(UIScrollRectMuti);
}
