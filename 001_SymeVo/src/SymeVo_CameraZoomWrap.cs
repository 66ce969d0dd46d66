/// <summary>
/// Lua bindings for SymeVo.CameraZoom. Every callback works on the CameraZoom passed as the
/// first Lua argument and leaves all camera behaviour to that class.
/// </summary>
public class SymeVo_CameraZoomWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming MonoBehaviour as the base type means Lua lookups for members not registered here
		// are resolved against the base class bindings; BeginClass must come before every
		// RegFunction and RegVar, and EndClass must close the list, because each registration
		// attaches to the class opened here.
		L.BeginClass(typeof(SymeVo.CameraZoom), typeof(UnityEngine.MonoBehaviour), null);
		// Each RegFunction maps a Lua method name to a static callback, and the name must match
		// what Lua scripts call; for example, zoom:isInitDist() reaches isInitDist below with the
		// CameraZoom at stack index 1.
		L.RegFunction("isInitDist", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.isInitDist));
		L.RegFunction("RevertInitSet", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.RevertInitSet));
		L.RegFunction("SetToMin", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.SetToMin));
		L.RegFunction("OnPointerDown", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.OnPointerDown));
		L.RegFunction("OnPointerUp", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.OnPointerUp));
		L.RegFunction("OnDrag", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.OnDrag));
		// Registering LateUpdate and Update only makes them callable from Lua; this registration
		// does not schedule them, so each Lua call runs the method once more.
		L.RegFunction("LateUpdate", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.LateUpdate));
		L.RegFunction("OtherPlatFormScrollView", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.OtherPlatFormScrollView));
		L.RegFunction("EditorScrollView", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.EditorScrollView));
		L.RegFunction("OnEndDrag", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.OnEndDrag));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.Update));
		// GetClassType is registered like any method, so a Lua call hands it the instance, but it
		// never reads its arguments.
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.GetClassType));
		// Mapping __eq to op_Equality makes Lua's == on two CameraZoom values use Unity object
		// equality instead of plain userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.op_Equality));
		// __tostring reuses the shared ToLua.op_ToString, so this class has no type-specific
		// string formatting of its own.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter under one Lua field name; reading zoom.m_X
		// calls get_m_X, and assigning zoom.m_X = 2 calls set_m_X with the instance at index 1 and
		// 2 at index 2.
		L.RegVar("m_X", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_m_X), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_m_X));
		L.RegVar("m_Y", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_m_Y), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_m_Y));
		L.RegVar("m_eventSystem", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_m_eventSystem), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_m_eventSystem));
		L.RegVar("m_joyStick", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_m_joyStick), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_m_joyStick));
		L.RegVar("m_MaxDistance", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_m_MaxDistance), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_m_MaxDistance));
		L.RegVar("m_FarDistance", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_m_FarDistance), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_m_FarDistance));
		L.RegVar("m_ShowUIDistance", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_m_ShowUIDistance), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_m_ShowUIDistance));
		L.RegVar("m_MinDistance", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_m_MinDistance), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_m_MinDistance));
		L.RegVar("m_IsZoom", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_m_IsZoom), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_m_IsZoom));
		L.RegVar("IsSetViewPort", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_IsSetViewPort), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_IsSetViewPort));
		L.RegVar("m_BaseDelta", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_m_BaseDelta), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_m_BaseDelta));
		L.RegVar("isInTestMode", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_isInTestMode), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_isInTestMode));
		// Distance is bound in the same way as the plain fields, so any logic CameraZoom runs when
		// Distance is read or written runs inside get_Distance or set_Distance.
		L.RegVar("Distance", new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.get_Distance), new LuaInterface.LuaCSFunction(SymeVo_CameraZoomWrap.set_Distance));
		L.EndClass();
	}
	/// <summary>
	/// Pushes the Type stored in classType and reports one result; it checks no arguments, so it
	/// succeeds whatever Lua passes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, SymeVo_CameraZoomWrap.classType);
		return 1;
	}
	/// <summary>
	/// Returns the instance's isInitDist answer to Lua as a single boolean; the int a callback
	/// returns is the number of values it left on the Lua stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int isInitDist(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument, the instance itself, is accepted; zoom.isInitDist() written
			// with a dot passes zero arguments and fails here before any camera code runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that index 1 holds a CameraZoom before the cast, so a wrong
			// type is reported as a bad argument and not as an invalid cast.
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			bool value = cameraZoom.isInitDist();
			LuaInterface.LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			// Any exception, whether from the argument checks or from inside CameraZoom, is handed
			// to toluaL_exception, which raises it as a Lua error; its return value becomes the
			// callback result.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Same shape as isInitDist, but it pushes nothing; the only effect is the RevertInitSet call
	/// on the instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RevertInitSet(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			cameraZoom.RevertInitSet();
			// Zero results, so the Lua call evaluates to nothing.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Forwards SetToMin with no arguments besides the instance and returns no value to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetToMin(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			cameraZoom.SetToMin();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// The pointer and drag forwarders pass only the instance, with no event data, so a Lua caller
	/// cannot supply a pointer position through them; CameraZoom has to get any input state on its
	/// own.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerDown(System.IntPtr L)
	{
		int result;
		try
		{
			// As in every method callback here, a count other than one aborts before the instance
			// is read.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			cameraZoom.OnPointerDown();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pointer-up counterpart of OnPointerDown, with the same one-argument rule and no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerUp(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			cameraZoom.OnPointerUp();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Forwards OnDrag; because it takes no delta, repeated Lua calls all reach the same
	/// parameterless method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnDrag(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			cameraZoom.OnDrag();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Runs CameraZoom.LateUpdate once per Lua call; nothing here limits how often or in which
	/// frame phase it runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LateUpdate(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			cameraZoom.LateUpdate();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Exposed without any platform check: this wrapper forwards OtherPlatFormScrollView on
	/// whatever platform Lua calls it from.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OtherPlatFormScrollView(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			cameraZoom.OtherPlatFormScrollView();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Like OtherPlatFormScrollView, EditorScrollView is forwarded unconditionally, so the choice
	/// between the two is left to the Lua caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EditorScrollView(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			cameraZoom.EditorScrollView();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// End-of-drag forwarder; it takes one argument and returns no results, like the other pointer
	/// callbacks.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnEndDrag(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			cameraZoom.OnEndDrag();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Runs CameraZoom.Update once per Lua call, with the same single-argument check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Update(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraZoom));
			cameraZoom.Update();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Receives both operands of a Lua == through __eq and requires exactly two arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check; an operand that is not a UnityEngine.Object makes this
			// cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object @object = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null, so a CameraZoom
			// whose native object was destroyed compares equal to a null operand even though its
			// Lua userdata still exists.
			bool value = @object == object2;
			LuaInterface.LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Getters read index 1 with ToObject, not CheckObject, so the cast on the next line is the
	/// only type check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_X(System.IntPtr L)
	{
		// obj starts as null so that the catch block can tell a nil receiver apart from a failure
		// after the receiver was read.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float m_X = cameraZoom.m_X;
			// Widening float to double is exact, so Lua sees precisely the value that is stored.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)m_X);
			result = 1;
		}
		catch (System.Exception e)
		{
			// A nil receiver makes obj null, and the cast then yields null, so reading m_X throws
			// a NullReferenceException; the catch swaps that for a message naming the field, while
			// any other failure, such as an invalid cast, keeps its own message.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_X on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Same pattern as get_m_X, for m_Y.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_Y(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float m_Y = cameraZoom.m_Y;
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)m_Y);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Y on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Returns a GameObject reference, so the value is pushed through ToLua.Push as an object and
	/// not as a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_eventSystem(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			UnityEngine.GameObject m_eventSystem = cameraZoom.m_eventSystem;
			LuaInterface.ToLua.Push(L, m_eventSystem);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_eventSystem on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Same object-push pattern as m_eventSystem, here for a JoyStick reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_joyStick(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			SymeVo.JoyStick m_joyStick = cameraZoom.m_joyStick;
			LuaInterface.ToLua.Push(L, m_joyStick);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_joyStick on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Number getter for m_MaxDistance; the float reaches Lua unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_MaxDistance(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float m_MaxDistance = cameraZoom.m_MaxDistance;
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)m_MaxDistance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_MaxDistance on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Number getter for m_FarDistance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_FarDistance(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float m_FarDistance = cameraZoom.m_FarDistance;
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)m_FarDistance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_FarDistance on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Number getter for m_ShowUIDistance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_ShowUIDistance(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float m_ShowUIDistance = cameraZoom.m_ShowUIDistance;
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)m_ShowUIDistance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_ShowUIDistance on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Number getter for m_MinDistance; the wrapper leaves it unconstrained against the other
	/// distance fields.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_MinDistance(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float m_MinDistance = cameraZoom.m_MinDistance;
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)m_MinDistance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_MinDistance on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Boolean fields are pushed with lua_pushboolean, so Lua receives true or false and not 0 or
	/// 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_IsZoom(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			bool m_IsZoom = cameraZoom.m_IsZoom;
			LuaInterface.LuaDLL.lua_pushboolean(L, m_IsZoom);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_IsZoom on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Boolean getter for IsSetViewPort, following the same nil-receiver handling.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsSetViewPort(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			bool isSetViewPort = cameraZoom.IsSetViewPort;
			LuaInterface.LuaDLL.lua_pushboolean(L, isSetViewPort);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index IsSetViewPort on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Number getter for m_BaseDelta.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_BaseDelta(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float m_BaseDelta = cameraZoom.m_BaseDelta;
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)m_BaseDelta);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_BaseDelta on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Boolean getter for isInTestMode.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isInTestMode(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			bool isInTestMode = cameraZoom.isInTestMode;
			LuaInterface.LuaDLL.lua_pushboolean(L, isInTestMode);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isInTestMode on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Reads Distance through the instance; any code that CameraZoom runs on that read happens
	/// inside this try, so its exceptions also become Lua errors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Distance(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float distance = cameraZoom.Distance;
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)distance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Distance on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Setters take the instance at index 1 and the new value at index 2, which is the order Lua
	/// supplies for zoom.m_X = v.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_X(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			// luaL_checknumber rejects a value that is not a number; the double is then narrowed
			// to float, so 0.1 is stored as about 0.100000001, and 1e39 exceeds float range and is
			// stored as infinity.
			float x = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			cameraZoom.m_X = x;
			// An assignment yields nothing to Lua, hence zero results.
			result = 0;
		}
		catch (System.Exception e)
		{
			// Same nil-receiver message as the getter for this field, so a failed read and a
			// failed write report alike.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_X on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Number setter for m_Y, with the same double-to-float narrowing as m_X.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_Y(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float y = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			cameraZoom.m_Y = y;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Y on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Object setter; the incoming value is type-checked as a GameObject before the field is
	/// touched.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_eventSystem(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			// CheckUnityObject tests index 2 against GameObject, so a wrong type fails before the
			// assignment and leaves the old reference in place.
			UnityEngine.GameObject m_eventSystem = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			cameraZoom.m_eventSystem = m_eventSystem;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_eventSystem on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Object setter for the JoyStick reference, with the check made against JoyStick.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_joyStick(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			// The value must be a JoyStick; any other object type fails before the field changes.
			SymeVo.JoyStick m_joyStick = (SymeVo.JoyStick)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(SymeVo.JoyStick));
			cameraZoom.m_joyStick = m_joyStick;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_joyStick on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Stores the value as given; any ordering between m_MinDistance, m_FarDistance and
	/// m_MaxDistance is left to CameraZoom and not checked here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_MaxDistance(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float maxDistance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			cameraZoom.m_MaxDistance = maxDistance;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_MaxDistance on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Number setter for m_FarDistance, narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_FarDistance(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float farDistance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			cameraZoom.m_FarDistance = farDistance;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_FarDistance on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Number setter for m_ShowUIDistance, narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_ShowUIDistance(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float showUIDistance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			cameraZoom.m_ShowUIDistance = showUIDistance;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_ShowUIDistance on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Number setter for m_MinDistance; a value above m_MaxDistance is still written.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_MinDistance(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float minDistance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			cameraZoom.m_MinDistance = minDistance;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_MinDistance on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Boolean setter; it uses luaL_checkboolean instead of the number check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_IsZoom(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			// luaL_checkboolean expects a Lua boolean at index 2, so passing a number such as 1
			// for true fails.
			bool isZoom = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			cameraZoom.m_IsZoom = isZoom;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_IsZoom on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Boolean setter for IsSetViewPort, with the same check at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IsSetViewPort(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			bool isSetViewPort = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			cameraZoom.IsSetViewPort = isSetViewPort;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index IsSetViewPort on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Number setter for m_BaseDelta, narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_BaseDelta(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float baseDelta = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			cameraZoom.m_BaseDelta = baseDelta;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_BaseDelta on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Boolean setter for isInTestMode.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isInTestMode(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			bool isInTestMode = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			cameraZoom.isInTestMode = isInTestMode;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isInTestMode on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Writes Distance after narrowing to float; any logic CameraZoom runs on assignment executes
	/// here, and its exceptions surface in Lua as errors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Distance(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.CameraZoom cameraZoom = (SymeVo.CameraZoom)obj;
			float distance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			cameraZoom.Distance = distance;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Distance on a nil value");
		}
		return result;
	}
	/// <summary>
	/// Holds the Type that GetClassType returns; as a static field initializer it is set before any
	/// static member of this class is first used, so the callbacks never see it unset.
	/// </summary>
	private static System.Type classType = typeof(SymeVo.CameraZoom);
}
