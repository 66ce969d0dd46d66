/*
 * Exposes SymeVo.ModelRotation to Lua through tolua. Register opens a class table with
 * MonoBehaviour as its base and fills it with three instance methods, a class-type query, the __eq
 * and __tostring metamethods, and seven field properties. Each property is a getter and setter
 * pair, and Register closes the table when it is done. Each callback receives the raw Lua state
 * pointer, reads self from stack index 1 and any argument from index 2. A managed exception is
 * turned into a Lua error through toluaL_exception rather than being allowed to leave the
 * callback. The returned count is 0 when nothing is pushed and 1 when a result is pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds SymeVo.ModelRotation to Lua. Each callback reads its arguments from the Lua stack and
/// returns how many values it pushed back.
/// </summary>
public class SymeVo_ModelRotationWrap
{
	/// <summary>
	/// Each of these delegate fields stays null until the first Register call builds the delegate.
	/// Later calls then reuse the same instance, and the static reference keeps it reachable for as
	/// long as the class is loaded.
	/// </summary>
	private static LuaCSFunction onDragFunction;

	private static LuaCSFunction updateFunction;

	private static LuaCSFunction onPointerClickFunction;

	private static LuaCSFunction getClassTypeFunction;

	private static LuaCSFunction equalityFunction;

	private static LuaCSFunction toStringFunction;

	private static LuaCSFunction getTargetFunction;

	private static LuaCSFunction setTargetFunction;

	private static LuaCSFunction getSpeedFunction;

	private static LuaCSFunction setSpeedFunction;

	private static LuaCSFunction getIsPressedFunction;

	private static LuaCSFunction setIsPressedFunction;

	private static LuaCSFunction getDirectionFunction;

	private static LuaCSFunction setDirectionFunction;

	private static LuaCSFunction getIsDragFunction;

	private static LuaCSFunction setIsDragFunction;

	private static LuaCSFunction getLuaTableFunction;

	private static LuaCSFunction setLuaTableFunction;

	private static LuaCSFunction getOnClickFuncFunction;

	private static LuaCSFunction setOnClickFuncFunction;

	/// <summary>
	/// GetClassType pushes this Type object and ignores whatever arguments it is called with.
	/// </summary>
	private static Type classType = typeof(SymeVo.ModelRotation);

	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, so that its
	/// entry goes into this class's table. Moving a registration after EndClass would take it out
	/// of that table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SymeVo.ModelRotation), typeof(UnityEngine.MonoBehaviour), (Type)null);
		LuaState L2 = L;
		string name = "OnDrag";
		LuaCSFunction function;
		// The same create-once-then-reuse step repeats for every member below. For example, on a
		// second Register call onDragFunction is already set, so the else branch hands over the
		// existing delegate.
		if ((object)onDragFunction == null)
		{
			function = (onDragFunction = OnDrag);
		}
		else
		{
			function = onDragFunction;
		}
		L2.RegFunction(name, function);
		LuaState L3 = L;
		string name2 = "Update";
		LuaCSFunction function2;
		if ((object)updateFunction == null)
		{
			function2 = (updateFunction = Update);
		}
		else
		{
			function2 = updateFunction;
		}
		L3.RegFunction(name2, function2);
		LuaState L4 = L;
		string name3 = "OnPointerClick";
		LuaCSFunction function3;
		if ((object)onPointerClickFunction == null)
		{
			function3 = (onPointerClickFunction = OnPointerClick);
		}
		else
		{
			function3 = onPointerClickFunction;
		}
		L4.RegFunction(name3, function3);
		LuaState L5 = L;
		string name4 = "GetClassType";
		LuaCSFunction function4;
		if ((object)getClassTypeFunction == null)
		{
			function4 = (getClassTypeFunction = GetClassType);
		}
		else
		{
			function4 = getClassTypeFunction;
		}
		L5.RegFunction(name4, function4);
		LuaState L6 = L;
		// __eq is the metamethod Lua consults for ==, so comparing two ModelRotation userdata in
		// Lua runs op_Equality.
		string name5 = "__eq";
		LuaCSFunction function5;
		if ((object)equalityFunction == null)
		{
			function5 = (equalityFunction = op_Equality);
		}
		else
		{
			function5 = equalityFunction;
		}
		L6.RegFunction(name5, function5);
		LuaState L7 = L;
		// __tostring uses the shared ToLua.op_ToString rather than a callback written for this
		// type.
		string name6 = "__tostring";
		LuaCSFunction function6;
		if ((object)toStringFunction == null)
		{
			function6 = (toStringFunction = ToLua.op_ToString);
		}
		else
		{
			function6 = toStringFunction;
		}
		L7.RegFunction(name6, function6);
		LuaState L8 = L;
		// RegVar binds a field name to a getter and a setter. Reading obj.m_Target in Lua calls
		// get_m_Target, and assigning to it calls set_m_Target.
		string name7 = "m_Target";
		LuaCSFunction get;
		if ((object)getTargetFunction == null)
		{
			get = (getTargetFunction = get_m_Target);
		}
		else
		{
			get = getTargetFunction;
		}
		LuaCSFunction set;
		if ((object)setTargetFunction == null)
		{
			set = (setTargetFunction = set_m_Target);
		}
		else
		{
			set = setTargetFunction;
		}
		L8.RegVar(name7, get, set);
		LuaState L9 = L;
		string name8 = "m_Speed";
		LuaCSFunction get2;
		if ((object)getSpeedFunction == null)
		{
			get2 = (getSpeedFunction = get_m_Speed);
		}
		else
		{
			get2 = getSpeedFunction;
		}
		LuaCSFunction set2;
		if ((object)setSpeedFunction == null)
		{
			set2 = (setSpeedFunction = set_m_Speed);
		}
		else
		{
			set2 = setSpeedFunction;
		}
		L9.RegVar(name8, get2, set2);
		LuaState L10 = L;
		string name9 = "m_IsPressed";
		LuaCSFunction get3;
		if ((object)getIsPressedFunction == null)
		{
			get3 = (getIsPressedFunction = get_m_IsPressed);
		}
		else
		{
			get3 = getIsPressedFunction;
		}
		LuaCSFunction set3;
		if ((object)setIsPressedFunction == null)
		{
			set3 = (setIsPressedFunction = set_m_IsPressed);
		}
		else
		{
			set3 = setIsPressedFunction;
		}
		L10.RegVar(name9, get3, set3);
		LuaState L11 = L;
		string name10 = "m_Direction";
		LuaCSFunction get4;
		if ((object)getDirectionFunction == null)
		{
			get4 = (getDirectionFunction = get_m_Direction);
		}
		else
		{
			get4 = getDirectionFunction;
		}
		LuaCSFunction set4;
		if ((object)setDirectionFunction == null)
		{
			set4 = (setDirectionFunction = set_m_Direction);
		}
		else
		{
			set4 = setDirectionFunction;
		}
		L11.RegVar(name10, get4, set4);
		LuaState L12 = L;
		// isDrag, luaTable and onClickFunc are registered the same way as the m_ fields above,
		// each with its own get and set pair.
		string name11 = "isDrag";
		LuaCSFunction get5;
		if ((object)getIsDragFunction == null)
		{
			get5 = (getIsDragFunction = get_isDrag);
		}
		else
		{
			get5 = getIsDragFunction;
		}
		LuaCSFunction set5;
		if ((object)setIsDragFunction == null)
		{
			set5 = (setIsDragFunction = set_isDrag);
		}
		else
		{
			set5 = setIsDragFunction;
		}
		L12.RegVar(name11, get5, set5);
		LuaState L13 = L;
		string name12 = "luaTable";
		LuaCSFunction get6;
		if ((object)getLuaTableFunction == null)
		{
			get6 = (getLuaTableFunction = get_luaTable);
		}
		else
		{
			get6 = getLuaTableFunction;
		}
		LuaCSFunction set6;
		if ((object)setLuaTableFunction == null)
		{
			set6 = (setLuaTableFunction = set_luaTable);
		}
		else
		{
			set6 = setLuaTableFunction;
		}
		L13.RegVar(name12, get6, set6);
		LuaState L14 = L;
		string name13 = "onClickFunc";
		LuaCSFunction get7;
		if ((object)getOnClickFuncFunction == null)
		{
			get7 = (getOnClickFuncFunction = get_onClickFunc);
		}
		else
		{
			get7 = getOnClickFuncFunction;
		}
		LuaCSFunction set7;
		if ((object)setOnClickFuncFunction == null)
		{
			set7 = (setOnClickFuncFunction = set_onClickFunc);
		}
		else
		{
			set7 = setOnClickFuncFunction;
		}
		L14.RegVar(name13, get7, set7);
		L.EndClass();
	}

	/// <summary>
	/// This is the only callback without a try block. It reads nothing from the stack and always
	/// pushes exactly one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrag(IntPtr L)
	{
		try
		{
			// The call must supply exactly two stack values, self and the PointerEventData; any
			// other count raises an error.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject type-checks index 1, so calling OnDrag on a value that is not a
			// ModelRotation fails here, before the component is touched.
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)ToLua.CheckObject(L, 1, typeof(SymeVo.ModelRotation));
			UnityEngine.EventSystems.PointerEventData pointerEventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			modelRotation.OnDrag(pointerEventData);
			return 0;
		}
		catch (Exception e)
		{
			// The exception becomes a Lua error, which unwinds into the calling script instead of
			// crossing back into native code.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		try
		{
			// Only self is expected here, so passing any extra argument is rejected by the count
			// check.
			ToLua.CheckArgsCount(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)ToLua.CheckObject(L, 1, typeof(SymeVo.ModelRotation));
			modelRotation.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerClick(IntPtr L)
	{
		try
		{
			// OnPointerClick takes the same pair of arguments, in the same order, as OnDrag.
			ToLua.CheckArgsCount(L, 2);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)ToLua.CheckObject(L, 1, typeof(SymeVo.ModelRotation));
			UnityEngine.EventSystems.PointerEventData pointerEventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			modelRotation.OnPointerClick(pointerEventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw and the comparison ends as a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Because both operands are typed UnityEngine.Object, this uses Unity's overloaded ==,
			// so a destroyed object compares equal to null.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_Target(IntPtr L)
	{
		// obj is declared outside the try so that the catch can tell the two failure cases apart.
		// If obj is still null, self was nil and the error reads "attempt to index ... on a nil
		// value"; otherwise the exception's own message is used.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If index 1 holds a value of another type, this cast throws. If it holds nil, the
			// cast yields null and the field read on the next line throws instead, which the catch
			// reports as the nil case.
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			UnityEngine.GameObject gameObject = modelRotation.m_Target;
			// The cast to UnityEngine.Object selects the Push overload for Unity objects.
			ToLua.Push(L, (UnityEngine.Object)gameObject);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Target on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_Speed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			float m_Speed = modelRotation.m_Speed;
			// The float is widened to a Lua number; for example, 0.5f arrives in Lua as 0.5.
			LuaDLL.lua_pushnumber(L, m_Speed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Speed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_IsPressed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			bool m_IsPressed = modelRotation.m_IsPressed;
			LuaDLL.lua_pushboolean(L, m_IsPressed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_IsPressed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_Direction(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			int m_Direction = modelRotation.m_Direction;
			// m_Direction is pushed as a Lua integer, not a float number.
			LuaDLL.lua_pushinteger(L, m_Direction);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Direction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isDrag(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			bool isDrag = modelRotation.isDrag;
			LuaDLL.lua_pushboolean(L, isDrag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaTable(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			LuaTable luaTable = modelRotation.luaTable;
			// Casting to LuaBaseRef selects the Push overload that puts the referenced Lua table
			// itself back on the stack.
			ToLua.Push(L, (LuaBaseRef)luaTable);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index luaTable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClickFunc(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			LuaFunction onClickFunc = modelRotation.onClickFunc;
			// The stored LuaFunction reference is pushed back as the function value, so Lua gets
			// back the function it assigned.
			ToLua.Push(L, (LuaBaseRef)onClickFunc);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index onClickFunc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_Target(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			// CheckUnityObject validates index 2 as a GameObject. The intermediate cast through
			// object only converts the reference type.
			UnityEngine.GameObject m_Target = (UnityEngine.GameObject)(object)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			modelRotation.m_Target = m_Target;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Target on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_Speed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			// luaL_checknumber rejects non-numbers and returns a double, which is then narrowed to
			// float. For example, 0.1 loses precision, and 1e40 becomes positive infinity.
			float m_Speed = (float)LuaDLL.luaL_checknumber(L, 2);
			modelRotation.m_Speed = m_Speed;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Speed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_IsPressed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			// A boolean is required at index 2; setting this field from Lua with a number or
			// string raises an error.
			bool m_IsPressed = LuaDLL.luaL_checkboolean(L, 2);
			modelRotation.m_IsPressed = m_IsPressed;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_IsPressed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_Direction(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			// The number is read as a double and cast to int, which truncates toward zero. For
			// example, 2.7 is stored as 2 and -1.5 as -1.
			int m_Direction = (int)LuaDLL.luaL_checknumber(L, 2);
			modelRotation.m_Direction = m_Direction;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Direction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isDrag(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			// isDrag takes its boolean through the same check as m_IsPressed.
			bool isDrag = LuaDLL.luaL_checkboolean(L, 2);
			modelRotation.isDrag = isDrag;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_luaTable(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			// The value at index 2 must be a Lua table. The new reference replaces the one held in
			// the component's field.
			LuaTable luaTable = ToLua.CheckLuaTable(L, 2);
			modelRotation.luaTable = luaTable;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index luaTable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClickFunc(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.ModelRotation modelRotation = (SymeVo.ModelRotation)obj;
			// The value at index 2 must be a Lua function. The new reference overwrites the
			// previous onClickFunc in the component's field.
			LuaFunction luaFunction = ToLua.CheckLuaFunction(L, 2);
			modelRotation.onClickFunc = luaFunction;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index onClickFunc on a nil value");
		}
	}
}
