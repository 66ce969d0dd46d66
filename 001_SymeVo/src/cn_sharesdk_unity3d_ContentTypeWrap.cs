/*
 * Exposes the ContentType values to Lua as named constants on a class table, with a New
 * constructor and a GetClassType lookup. Lua code reads the values as plain numbers, e.g.
 * ContentType.Image, rather than as boxed objects.
 */
using System;
using LuaInterface;

public class cn_sharesdk_unity3d_ContentTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(cn.sharesdk.unity3d.ContentType), typeof(System.Object));
		L.RegFunction("New", _Createcn_sharesdk_unity3d_ContentType);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each value is cast to double so it is registered as a Lua number.
		L.RegConstant("Auto", (double)cn.sharesdk.unity3d.ContentType.Auto);
		L.RegConstant("Text", (double)cn.sharesdk.unity3d.ContentType.Text);
		L.RegConstant("Image", (double)cn.sharesdk.unity3d.ContentType.Image);
		L.RegConstant("Webpage", (double)cn.sharesdk.unity3d.ContentType.Webpage);
		L.RegConstant("Music", (double)cn.sharesdk.unity3d.ContentType.Music);
		L.RegConstant("Video", (double)cn.sharesdk.unity3d.ContentType.Video);
		L.RegConstant("App", (double)cn.sharesdk.unity3d.ContentType.App);
		L.RegConstant("File", (double)cn.sharesdk.unity3d.ContentType.File);
		L.RegConstant("Emoji", (double)cn.sharesdk.unity3d.ContentType.Emoji);
		L.RegConstant("MiniProgram", (double)cn.sharesdk.unity3d.ContentType.MiniProgram);
		L.RegConstant("OpenMiniProgram", (double)cn.sharesdk.unity3d.ContentType.OpenMiniProgram);
		L.EndClass();
	}

	static Type classType = typeof(cn.sharesdk.unity3d.ContentType);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createcn_sharesdk_unity3d_ContentType(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed to New.
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments creates a default-constructed value and pushes it as
			// an object.
			if (count == 0)
			{
				cn.sharesdk.unity3d.ContentType obj = new cn.sharesdk.unity3d.ContentType();
				ToLua.PushObject(L, obj);
				return 1;
			}
			// Any call with one or more arguments raises a Lua error instead of returning a value.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: cn.sharesdk.unity3d.ContentType.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}
}
