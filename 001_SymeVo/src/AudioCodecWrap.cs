/*
 * Makes AudioCodec usable from Lua. Register adds a zero-argument constructor, the instance
 * methods Init, PCMToStreamMedia and StreamMediaToPCM, and a read-only OptimalBufferSize property.
 * Each method callback checks the argument count and takes the codec from slot 1 with a type
 * check. It then converts the remaining slots to C# values, calls the codec, and pushes its single
 * result.
 */
using System;
using LuaInterface;

public class AudioCodecWrap {
	private static System.Type classType = typeof(AudioCodec);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAudioCodec(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) {
				AudioCodec obj = new AudioCodec();
				ToLua.PushObject(L, obj);
				return 1;
			} else {
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AudioCodec.New");
			}
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			// CheckObject, unlike the plain ToObject used by the property getter, rejects a slot-1
			// value that is not an AudioCodec.
			AudioCodec obj = (AudioCodec)ToLua.CheckObject(L, 1, typeof(AudioCodec));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.Init(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PCMToStreamMedia(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			AudioCodec obj = (AudioCodec)ToLua.CheckObject(L, 1, typeof(AudioCodec));
			// Slot 2 must be a Lua array of numbers, which is converted to float samples.
			float[] arg0 = ToLua.CheckNumberArray<float>(L, 2);
			byte[] arg1 = null;
			// The encoded bytes come back through the out parameter and are pushed as the only
			// result.
			obj.PCMToStreamMedia(arg0, out arg1);
			ToLua.Push(L, arg1);
			return 1;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StreamMediaToPCM(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			AudioCodec obj = (AudioCodec)ToLua.CheckObject(L, 1, typeof(AudioCodec));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			// Slot 3 is truncated to int before it is passed along with the byte buffer.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			float[] arg2 = null;
			obj.StreamMediaToPCM(arg0, arg1, out arg2);
			ToLua.Push(L, arg2);
			return 1;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OptimalBufferSize(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			AudioCodec obj = (AudioCodec)o;
			int ret = obj.OptimalBufferSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OptimalBufferSize on a nil value" : e.Message);
		}
	}

	public static void Register(LuaState L) {
		L.BeginClass(typeof(AudioCodec), typeof(System.Object), null);
		L.RegFunction("Init", Init);
		L.RegFunction("PCMToStreamMedia", PCMToStreamMedia);
		L.RegFunction("StreamMediaToPCM", StreamMediaToPCM);
		L.RegFunction("New", _CreateAudioCodec);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter makes OptimalBufferSize read-only from Lua.
		L.RegVar("OptimalBufferSize", get_OptimalBufferSize, null);
		L.EndClass();
	}
}
