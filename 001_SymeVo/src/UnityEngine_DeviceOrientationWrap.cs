/*
 * Exposes the UnityEngine.DeviceOrientation enum to Lua. Register opens an enum table and adds one
 * read-only variable per member, each with a getter that pushes that constant. It then adds an
 * IntToEnum conversion function and closes the table. Each callback delegate is created once and
 * kept in a static field, so repeated Register calls reuse the same instances.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;
public class UnityEngine_DeviceOrientationWrap
{
	/// <summary>
	/// Filled on first use by the null-coalescing assignments in Register, these fields hold a
	/// reference to each delegate handed to the Lua side.
	/// </summary>
	private static LuaCSFunction unknownFunc;
	private static LuaCSFunction portraitFunc;
	private static LuaCSFunction portraitUpsideDownFunc;
	private static LuaCSFunction landscapeLeftFunc;
	private static LuaCSFunction landscapeRightFunc;
	private static LuaCSFunction faceUpFunc;
	private static LuaCSFunction faceDownFunc;
	private static LuaCSFunction intToEnumFunc;
	public static void Register(LuaState L)
	{
	   L.BeginEnum(typeof(UnityEngine.DeviceOrientation));
	   // A null setter registers the member with a getter only.
	   L.RegVar("Unknown", unknownFunc ?? (unknownFunc = Unknown), null);
	   L.RegVar("Portrait", portraitFunc ?? (portraitFunc = Portrait), null);
	   L.RegVar("PortraitUpsideDown", portraitUpsideDownFunc ?? (portraitUpsideDownFunc = PortraitUpsideDown), null);
	   L.RegVar("LandscapeLeft", landscapeLeftFunc ?? (landscapeLeftFunc = LandscapeLeft), null);
	   L.RegVar("LandscapeRight", landscapeRightFunc ?? (landscapeRightFunc = LandscapeRight), null);
	   L.RegVar("FaceUp", faceUpFunc ?? (faceUpFunc = FaceUp), null);
	   L.RegVar("FaceDown", faceDownFunc ?? (faceDownFunc = FaceDown), null);
	   L.RegFunction("IntToEnum", intToEnumFunc ?? (intToEnumFunc = IntToEnum));
	   L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Unknown(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.DeviceOrientation.Unknown);
		// Returns how many values were pushed onto the Lua stack, following the Lua C function
		// convention.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Portrait(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.DeviceOrientation.Portrait);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PortraitUpsideDown(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.DeviceOrientation.PortraitUpsideDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LandscapeLeft(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.DeviceOrientation.LandscapeLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LandscapeRight(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.DeviceOrientation.LandscapeRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FaceUp(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.DeviceOrientation.FaceUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FaceDown(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.DeviceOrientation.FaceDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads argument 1 as a double and the cast truncates toward zero, so 2.7
		// becomes 2. The result is cast to the enum without checking it against the defined
		// members.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.DeviceOrientation o = (UnityEngine.DeviceOrientation)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
