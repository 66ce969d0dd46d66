/*
 * Exposes ModelGroup to Lua through ToLua. Register opens a class entry for ModelGroup with
 * MonoBehaviour as its base, binds each static callback under a Lua name, adds the __eq and
 * __tostring metamethods and four field accessors, then closes the entry. Apart from GetClassType
 * and __eq, each callback reads the ModelGroup from stack slot 1 and any arguments from the slots
 * after it, calls the matching member, pushes any result and returns how many values it pushed.
 * Method callbacks check the exact argument count first, while field accessors do not. Exceptions
 * are caught and passed to toluaL_exception, and the callback returns whatever that call returns.
 */
using System;

public class ModelGroupWrap
{
	/// <summary>
	/// Every registration sits between BeginClass and EndClass so it lands in the ModelGroup class
	/// entry.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The global:: qualifier resolves ModelGroup from the global namespace, and MonoBehaviour
		// is named as the base type of the Lua class.
		L.BeginClass(typeof(global::ModelGroup), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetCameraTransform", SetCameraTransform);
		L.RegFunction("ClearAllModel", ClearAllModel);
		L.RegFunction("SetModelGameObject", SetModelGameObject);
		L.RegFunction("SetShowGOByIndex", SetShowGOByIndex);
		L.RegFunction("TurnToGOByIndex", TurnToGOByIndex);
		L.RegFunction("MoveToNext", MoveToNext);
		L.RegFunction("MoveToLast", MoveToLast);
		L.RegFunction("DragBegin", DragBegin);
		L.RegFunction("Draging", Draging);
		L.RegFunction("DragEnd", DragEnd);
		L.RegFunction("SetShowModelIndex", SetShowModelIndex);
		L.RegFunction("GetCurShowModelIndex", GetCurShowModelIndex);
		L.RegFunction("HideAllExceptCenter", HideAllExceptCenter);
		L.RegFunction("ShowModelDisplay", ShowModelDisplay);
		L.RegFunction("PlayDisplayAnimation", PlayDisplayAnimation);
		L.RegFunction("GetModelEF", GetModelEF);
		L.RegFunction("GetClassType", GetClassType);
		// Lua calls __eq when two userdata are compared with ==, so that comparison runs
		// op_Equality below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so each of these fields can be both read and
		// assigned from Lua.
		L.RegVar("mGOArr", get_mGOArr, set_mGOArr);
		L.RegVar("cameraTrans", get_cameraTrans, set_cameraTrans);
		L.RegVar("m_OnMoveFinish", get_m_OnMoveFinish, set_m_OnMoveFinish);
		L.RegVar("mChain", get_mChain, set_mChain);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as a native-callable LuaCSFunction, which ahead-of-time
	/// compiled platforms need in order to call it from the Lua runtime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type without a count check or a try block, so any arguments on the
		// stack are ignored.
		LuaInterface.ToLua.Push(L, classType);
		// The return value tells Lua how many results were pushed: one here.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetCameraTransform(IntPtr L)
	{
		try
		{
			// The count includes the receiver in slot 1, so 2 means one real argument; a call
			// obj:SetCameraTransform(t) passes obj and t.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.SetCameraTransform(arg0);
			// Nothing is pushed, so zero results are reported.
			return 0;
		}
		catch (Exception e)
		{
			// Turns the caught exception into a Lua error, and its return value becomes the
			// callback's own.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAllModel(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			obj.ClearAllModel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetModelGameObject(IntPtr L)
	{
		try
		{
			// Three slots: the receiver, the GameObject and an index.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			// luaL_checknumber yields a double, and the int cast truncates toward zero, so 2.9
			// becomes 2 and -0.5 becomes 0.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetModelGameObject(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetShowGOByIndex(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetShowGOByIndex(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TurnToGOByIndex(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TurnToGOByIndex(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int MoveToNext(IntPtr L)
	{
		try
		{
			// MoveToNext and MoveToLast take no argument, so the only slot is the receiver.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			obj.MoveToNext();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int MoveToLast(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			obj.MoveToLast();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DragBegin(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			obj.DragBegin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Draging(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			// The double from Lua is narrowed to float, so the value may lose precision, e.g. 0.1
			// is not held exactly.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Draging(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DragEnd(IntPtr L)
	{
		try
		{
			// Unlike DragBegin, DragEnd takes a float argument, so it expects two slots.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.DragEnd(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetShowModelIndex(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetShowModelIndex(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurShowModelIndex(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			int o = obj.GetCurShowModelIndex();
			// The int result is pushed as a Lua integer, and the 1 returned below reports that
			// single value.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HideAllExceptCenter(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			obj.HideAllExceptCenter();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowModelDisplay(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ShowModelDisplay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayDisplayAnimation(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			obj.PlayDisplayAnimation();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetModelEF(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ModelGroup obj = (ModelGroup)LuaInterface.ToLua.CheckObject(L, 1, typeof(ModelGroup));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The ModelEF returned for the index is pushed as the single result.
			ModelEF o = obj.GetModelEF(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Both operands come straight from slots 1 and 2, with no receiver check.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a slot holding something other than a
			// UnityEngine.Object makes this cast throw, and the catch reports it.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, under which a destroyed object
			// compares equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mGOArr(IntPtr L)
	{
		// Declared outside the try so the catch can tell whether slot 1 resolved to an object.
		object o = null;

		try
		{
			// Field accessors skip the count and type checks; a null receiver fails at the field
			// access and a wrong type fails at the cast.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ModelGroup obj = (ModelGroup)o;
			UnityEngine.GameObject[] ret = obj.mGOArr;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// When o is null, the resulting exception is reported as a Lua-style message naming
			// the field; otherwise the original message is kept, e.g. for a failed cast.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mGOArr on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_cameraTrans(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ModelGroup obj = (ModelGroup)o;
			UnityEngine.Transform ret = obj.cameraTrans;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cameraTrans on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_OnMoveFinish(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ModelGroup obj = (ModelGroup)o;
			// The stored LuaFunction is returned to Lua as the single result.
			LuaInterface.LuaFunction ret = obj.m_OnMoveFinish;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OnMoveFinish on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mChain(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ModelGroup obj = (ModelGroup)o;
			bool ret = obj.mChain;
			// The bool field is pushed as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mChain on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mGOArr(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ModelGroup obj = (ModelGroup)o;
			// Slot 2 is converted to a GameObject array, which replaces the whole mGOArr field.
			UnityEngine.GameObject[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj.mGOArr = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mGOArr on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_cameraTrans(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ModelGroup obj = (ModelGroup)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.cameraTrans = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cameraTrans on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_OnMoveFinish(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ModelGroup obj = (ModelGroup)o;
			// Slot 2 is read as a Lua function and stored on the instance in place of any earlier
			// one.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.m_OnMoveFinish = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OnMoveFinish on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mChain(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ModelGroup obj = (ModelGroup)o;
			// Slot 2 is read as a Lua boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.mChain = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mChain on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Cached Type of ModelGroup that GetClassType pushes.
	/// </summary>
	static Type classType = typeof(ModelGroup);
}
