/*
 * Publishes the static settings of AudioConfig to Lua as class-level variables: sample rates,
 * latency, bitrate and quality. Getters ignore the stack and push the current static value.
 * Setters take the new value from slot 2, so a change made from Lua is seen by every reader of
 * AudioConfig, whether C# or Lua. A zero-argument New is still registered, but any instance it
 * makes shares these same static fields.
 */
using System;
using LuaInterface;

public class AudioConfigWrap {
	private static System.Type classType = typeof(AudioConfig);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAudioConfig(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) {
				AudioConfig obj = new AudioConfig();
				ToLua.PushObject(L, obj);
				return 1;
			} else {
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AudioConfig.New");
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
	static int get_audioLiveSampleRate(IntPtr L) {
		try {
			// Nothing is read from the stack; the value is pushed straight from the static field,
			// so no nil check is needed.
			LuaDLL.lua_pushinteger(L, AudioConfig.audioLiveSampleRate);
			return 1;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speechSampleRate(IntPtr L) {
		try {
			LuaDLL.lua_pushinteger(L, AudioConfig.speechSampleRate);
			return 1;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_live_latency(IntPtr L) {
		try {
			// Latency is pushed as a Lua number so its fractional part survives, unlike the
			// integer settings.
			LuaDLL.lua_pushnumber(L, AudioConfig.live_latency);
			return 1;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bitrate(IntPtr L) {
		try {
			LuaDLL.lua_pushinteger(L, AudioConfig.bitrate);
			return 1;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speexQuality(IntPtr L) {
		try {
			LuaDLL.lua_pushinteger(L, AudioConfig.speexQuality);
			return 1;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_audioLiveSampleRate(IntPtr L) {
		try {
			// Slot 1 is not read; only slot 2 matters, and it is truncated, so 44100.9 becomes
			// 44100.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			AudioConfig.audioLiveSampleRate = arg0;
			return 0;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speechSampleRate(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			AudioConfig.speechSampleRate = arg0;
			return 0;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_live_latency(IntPtr L) {
		try {
			// Kept as a float rather than truncated, so 0.15 is stored as the nearest float value.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			AudioConfig.live_latency = arg0;
			return 0;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bitrate(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			AudioConfig.bitrate = arg0;
			return 0;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speexQuality(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			AudioConfig.speexQuality = arg0;
			return 0;
		} catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Register must run on the Lua state before scripts use AudioConfig, since it builds the one
	/// class table holding all these entries.
	/// </summary>
	public static void Register(LuaState L) {
		L.BeginClass(typeof(AudioConfig), typeof(System.Object), null);
		L.RegFunction("New", _CreateAudioConfig);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each variable gets both a getter and a setter, so all five are writable from Lua.
		L.RegVar("audioLiveSampleRate", get_audioLiveSampleRate, set_audioLiveSampleRate);
		L.RegVar("speechSampleRate", get_speechSampleRate, set_speechSampleRate);
		L.RegVar("live_latency", get_live_latency, set_live_latency);
		L.RegVar("bitrate", get_bitrate, set_bitrate);
		L.RegVar("speexQuality", get_speexQuality, set_speexQuality);
		L.EndClass();
	}
}
