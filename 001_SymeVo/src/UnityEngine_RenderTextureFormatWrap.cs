/*
 * Exposes Unity's RenderTextureFormat enum to Lua scripts through the ToLua binding layer.
 * Register opens an enum table on the LuaState and binds each format name to a getter callback
 * that pushes the matching enum value. It also adds an IntToEnum function that turns a Lua number
 * into a format value, then closes the table. Each callback pushes exactly one value onto the Lua
 * stack and returns 1 to report that single result. The delegate objects are cached in static
 * fields, so a second call to Register reuses them instead of allocating new ones.
 */
using System;
using LuaInterface;

public class UnityEngine_RenderTextureFormatWrap
{
	/// <summary>
	/// Each static delegate field starts null and is filled the first time Register runs; because
	/// the field keeps the delegate reachable from managed code, the same instance is handed to Lua
	/// on every registration.
	/// </summary>
	static LuaCSFunction argb32Getter;
	static LuaCSFunction depthGetter;
	static LuaCSFunction argbHalfGetter;
	static LuaCSFunction shadowmapGetter;
	static LuaCSFunction rgb565Getter;
	static LuaCSFunction argb4444Getter;
	static LuaCSFunction argb1555Getter;
	static LuaCSFunction defaultGetter;
	static LuaCSFunction argb2101010Getter;
	static LuaCSFunction defaultHDRGetter;
	static LuaCSFunction argbFloatGetter;
	static LuaCSFunction rgFloatGetter;
	static LuaCSFunction rgHalfGetter;
	static LuaCSFunction rFloatGetter;
	static LuaCSFunction rHalfGetter;
	static LuaCSFunction r8Getter;
	static LuaCSFunction argbIntGetter;
	static LuaCSFunction rgIntGetter;
	static LuaCSFunction rIntGetter;
	static LuaCSFunction bgra32Getter;
	static LuaCSFunction rgb111110FloatGetter;
	static LuaCSFunction intToEnumFunction;
	public static void Register(LuaState L)
	{
		// BeginEnum and EndEnum bracket the registrations, so every RegVar and RegFunction call
		// between them is attached to the RenderTextureFormat table; registering outside this pair
		// would not target that table.
		L.BeginEnum(typeof(UnityEngine.RenderTextureFormat));
		// The ?? creates the delegate only when the cached field is still null, so repeated
		// Register calls allocate nothing new; the final null argument registers no setter for the
		// name.
		L.RegVar("ARGB32", argb32Getter ?? (argb32Getter = new LuaCSFunction(get_ARGB32)), null);
		L.RegVar("Depth", depthGetter ?? (depthGetter = new LuaCSFunction(get_Depth)), null);
		L.RegVar("ARGBHalf", argbHalfGetter ?? (argbHalfGetter = new LuaCSFunction(get_ARGBHalf)), null);
		L.RegVar("Shadowmap", shadowmapGetter ?? (shadowmapGetter = new LuaCSFunction(get_Shadowmap)), null);
		L.RegVar("RGB565", rgb565Getter ?? (rgb565Getter = new LuaCSFunction(get_RGB565)), null);
		L.RegVar("ARGB4444", argb4444Getter ?? (argb4444Getter = new LuaCSFunction(get_ARGB4444)), null);
		L.RegVar("ARGB1555", argb1555Getter ?? (argb1555Getter = new LuaCSFunction(get_ARGB1555)), null);
		L.RegVar("Default", defaultGetter ?? (defaultGetter = new LuaCSFunction(get_Default)), null);
		L.RegVar("ARGB2101010", argb2101010Getter ?? (argb2101010Getter = new LuaCSFunction(get_ARGB2101010)), null);
		L.RegVar("DefaultHDR", defaultHDRGetter ?? (defaultHDRGetter = new LuaCSFunction(get_DefaultHDR)), null);
		L.RegVar("ARGBFloat", argbFloatGetter ?? (argbFloatGetter = new LuaCSFunction(get_ARGBFloat)), null);
		L.RegVar("RGFloat", rgFloatGetter ?? (rgFloatGetter = new LuaCSFunction(get_RGFloat)), null);
		L.RegVar("RGHalf", rgHalfGetter ?? (rgHalfGetter = new LuaCSFunction(get_RGHalf)), null);
		L.RegVar("RFloat", rFloatGetter ?? (rFloatGetter = new LuaCSFunction(get_RFloat)), null);
		L.RegVar("RHalf", rHalfGetter ?? (rHalfGetter = new LuaCSFunction(get_RHalf)), null);
		L.RegVar("R8", r8Getter ?? (r8Getter = new LuaCSFunction(get_R8)), null);
		L.RegVar("ARGBInt", argbIntGetter ?? (argbIntGetter = new LuaCSFunction(get_ARGBInt)), null);
		L.RegVar("RGInt", rgIntGetter ?? (rgIntGetter = new LuaCSFunction(get_RGInt)), null);
		L.RegVar("RInt", rIntGetter ?? (rIntGetter = new LuaCSFunction(get_RInt)), null);
		L.RegVar("BGRA32", bgra32Getter ?? (bgra32Getter = new LuaCSFunction(get_BGRA32)), null);
		L.RegVar("RGB111110Float", rgb111110FloatGetter ?? (rgb111110FloatGetter = new LuaCSFunction(get_RGB111110Float)), null);
		// IntToEnum is registered as a function rather than a variable, so Lua calls it with an
		// argument instead of reading it like the format names above.
		L.RegFunction("IntToEnum", intToEnumFunction ?? (intToEnumFunction = new LuaCSFunction(IntToEnum)));
		L.EndEnum();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method for ahead-of-time compiled runtimes so native Lua code
	/// can call it through a function pointer; the attribute is repeated on every callback below
	/// for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
  static int get_ARGB32(IntPtr L)
	{
		// The enum value is pushed as a boxed ToLua enum object rather than a plain number, and
		// the return value 1 tells Lua how many results are on the stack.
		ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB32);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Depth(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.Depth);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ARGBHalf(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGBHalf);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Shadowmap(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.Shadowmap);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RGB565(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.RGB565);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ARGB4444(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB4444);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ARGB1555(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB1555);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Default(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.Default);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ARGB2101010(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGB2101010);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultHDR(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.DefaultHDR);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ARGBFloat(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGBFloat);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RGFloat(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.RGFloat);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RGHalf(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.RGHalf);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RFloat(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.RFloat);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RHalf(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.RHalf);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R8(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.R8);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ARGBInt(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.ARGBInt);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RGInt(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.RGInt);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RInt(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.RInt);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BGRA32(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.BGRA32);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RGB111110Float(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureFormat.RGB111110Float);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
        // lua_tonumber reads stack slot 1 as a double, and the cast to int truncates toward zero,
        // so 3.9 becomes 3 and -1.5 becomes -1; under the standard Lua C API a value that is not
        // convertible to a number reads as 0.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        // A C# enum cast performs no range check, so any integer yields a RenderTextureFormat
        // value, including numbers that match no named member.
        UnityEngine.RenderTextureFormat o = (UnityEngine.RenderTextureFormat)arg0;
		// The converted value is pushed the same way as the getters push theirs, so Lua receives
		// the same kind of enum object from both paths.
		ToLua.Push(L, o);
		return 1;
	}
}
