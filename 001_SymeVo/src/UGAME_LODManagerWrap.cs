/*
 * Exposes the UGAME.LODManager component to Lua through ToLua. Register declares a Lua class whose
 * base is the MonoBehaviour binding, and maps each Lua-visible name to one of the static callbacks
 * below. Each callback reads its arguments from the Lua stack at L, calls the matching LODManager
 * member, pushes any result and returns how many values it pushed. Method callbacks first check
 * the exact argument count, with the instance counted as argument 1. Property getters and setters
 * read the instance without a count check. Every callback turns a managed exception into a Lua
 * error instead of letting it escape into native code.
 */
using System;
using LuaInterface;

public class UGAME_LODManagerWrap
{
	/// <summary>
	/// Called once with the LuaState that is being set up. BeginClass opens the class table for
	/// LODManager, every RegFunction and RegVar after it adds to that table, and EndClass closes
	/// it, so these three steps must stay in this order.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base lets lookups that miss on this table go on to the base
		// type's binding, so inherited members do not need to be listed again here.
		L.BeginClass(typeof(UGAME.LODManager), typeof(UnityEngine.MonoBehaviour));
		// Each string is the name Lua code calls, and it is bound to the callback of the same name
		// in this class. The exceptions are the __eq and __tostring metamethods further down.
		L.RegFunction("GetInstance", new LuaCSFunction(UGAME_LODManagerWrap.GetInstance));
		L.RegFunction("Init", new LuaCSFunction(UGAME_LODManagerWrap.Init));
		L.RegFunction("RefreshLod", new LuaCSFunction(UGAME_LODManagerWrap.RefreshLod));
		L.RegFunction("ChangeLevel", new LuaCSFunction(UGAME_LODManagerWrap.ChangeLevel));
		L.RegFunction("LevelUp", new LuaCSFunction(UGAME_LODManagerWrap.LevelUp));
		L.RegFunction("LevelDown", new LuaCSFunction(UGAME_LODManagerWrap.LevelDown));
		L.RegFunction("ShowLODLevelDown", new LuaCSFunction(UGAME_LODManagerWrap.ShowLODLevelDown));
		L.RegFunction("SetResolution", new LuaCSFunction(UGAME_LODManagerWrap.SetResolution));
		L.RegFunction("SetLODLevel", new LuaCSFunction(UGAME_LODManagerWrap.SetLODLevel));
		L.RegFunction("GetLODLevel", new LuaCSFunction(UGAME_LODManagerWrap.GetLODLevel));
		L.RegFunction("SetShaderLOD", new LuaCSFunction(UGAME_LODManagerWrap.SetShaderLOD));
		L.RegFunction("SetEquipEffects", new LuaCSFunction(UGAME_LODManagerWrap.SetEquipEffects));
		L.RegFunction("SetEquipEffect", new LuaCSFunction(UGAME_LODManagerWrap.SetEquipEffect));
		L.RegFunction("SetRideEffects", new LuaCSFunction(UGAME_LODManagerWrap.SetRideEffects));
		L.RegFunction("SetRideEffect", new LuaCSFunction(UGAME_LODManagerWrap.SetRideEffect));
		L.RegFunction("SetPetEffectAndActive", new LuaCSFunction(UGAME_LODManagerWrap.SetPetEffectAndActive));
		L.RegFunction("SetGrass", new LuaCSFunction(UGAME_LODManagerWrap.SetGrass));
		L.RegFunction("GetLodParam", new LuaCSFunction(UGAME_LODManagerWrap.GetLodParam));
		// SetLODRecommend, IsIOS, initLOD and GetInstance bind static members and take no
		// instance. All the other functions expect the manager as argument 1, so Lua calls them
		// with a colon.
		L.RegFunction("SetLODRecommend", new LuaCSFunction(UGAME_LODManagerWrap.SetLODRecommend));
		L.RegFunction("IsIOS", new LuaCSFunction(UGAME_LODManagerWrap.IsIOS));
		L.RegFunction("DeviceIsLow", new LuaCSFunction(UGAME_LODManagerWrap.DeviceIsLow));
		L.RegFunction("initLOD", new LuaCSFunction(UGAME_LODManagerWrap.initLOD));
		L.RegFunction("GetClassType", new LuaCSFunction(UGAME_LODManagerWrap.GetClassType));
		// __eq is Lua's equality metamethod, so a == b between two wrapped objects runs
		// op_Equality. __tostring uses the shared ToLua helper instead of a callback of this
		// class.
		L.RegFunction("__eq", new LuaCSFunction(UGAME_LODManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter with a setter for one member: reading obj.level in Lua runs
		// get_level, and assigning to it runs set_level.
		L.RegVar("level", new LuaCSFunction(UGAME_LODManagerWrap.get_level), new LuaCSFunction(UGAME_LODManagerWrap.set_level));
		L.RegVar("lag", new LuaCSFunction(UGAME_LODManagerWrap.get_lag), new LuaCSFunction(UGAME_LODManagerWrap.set_lag));
		// Lua names are case-sensitive, so _recordDuration and RecordDuration, level and Level,
		// and the other underscore and capitalised pairs are separate entries. Each is wired to
		// its own C# member, and nothing in this wrapper links the two.
		L.RegVar("_recordDuration", new LuaCSFunction(UGAME_LODManagerWrap.get__recordDuration), new LuaCSFunction(UGAME_LODManagerWrap.set__recordDuration));
		L.RegVar("_maxMonsterNum", new LuaCSFunction(UGAME_LODManagerWrap.get__maxMonsterNum), new LuaCSFunction(UGAME_LODManagerWrap.set__maxMonsterNum));
		L.RegVar("_maxRoleNum", new LuaCSFunction(UGAME_LODManagerWrap.get__maxRoleNum), new LuaCSFunction(UGAME_LODManagerWrap.set__maxRoleNum));
		L.RegVar("_disableSkillEffects", new LuaCSFunction(UGAME_LODManagerWrap.get__disableSkillEffects), new LuaCSFunction(UGAME_LODManagerWrap.set__disableSkillEffects));
		L.RegVar("_devWidth", new LuaCSFunction(UGAME_LODManagerWrap.get__devWidth), new LuaCSFunction(UGAME_LODManagerWrap.set__devWidth));
		L.RegVar("_devHeight", new LuaCSFunction(UGAME_LODManagerWrap.get__devHeight), new LuaCSFunction(UGAME_LODManagerWrap.set__devHeight));
		L.RegVar("RecordDuration", new LuaCSFunction(UGAME_LODManagerWrap.get_RecordDuration), new LuaCSFunction(UGAME_LODManagerWrap.set_RecordDuration));
		L.RegVar("LODTable", new LuaCSFunction(UGAME_LODManagerWrap.get_LODTable), new LuaCSFunction(UGAME_LODManagerWrap.set_LODTable));
		L.RegVar("SceneLODTable", new LuaCSFunction(UGAME_LODManagerWrap.get_SceneLODTable), new LuaCSFunction(UGAME_LODManagerWrap.set_SceneLODTable));
		L.RegVar("Level", new LuaCSFunction(UGAME_LODManagerWrap.get_Level), new LuaCSFunction(UGAME_LODManagerWrap.set_Level));
		L.RegVar("MaxMonsterNum", new LuaCSFunction(UGAME_LODManagerWrap.get_MaxMonsterNum), new LuaCSFunction(UGAME_LODManagerWrap.set_MaxMonsterNum));
		L.RegVar("MaxRoleNum", new LuaCSFunction(UGAME_LODManagerWrap.get_MaxRoleNum), new LuaCSFunction(UGAME_LODManagerWrap.set_MaxRoleNum));
		L.RegVar("DisableSkillEffects", new LuaCSFunction(UGAME_LODManagerWrap.get_DisableSkillEffects), new LuaCSFunction(UGAME_LODManagerWrap.set_DisableSkillEffects));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback, so AOT builds can pass it to the Lua
	/// runtime as a function pointer. It is on every callback here and belongs on any new one. This
	/// one takes no arguments, pushes the Type held in classType and returns 1 for that single
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UGAME_LODManagerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		int result;
		try
		{
			// Zero arguments, because there is no instance yet: Lua calls this as
			// LODManager.GetInstance() with a dot. Passing anything is rejected by the count
			// check.
			ToLua.CheckArgsCount(L, 0);
			UGAME.LODManager lODManager = UGAME.LODManager.GetInstance();
			// Pushes whatever GetInstance returned. The wrapper applies no null check of its own.
			ToLua.Push(L, lODManager);
			result = 1;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error. Its return value
			// becomes this callback's result, so control goes back to the Lua runtime instead of
			// the exception crossing into native code.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			// A count of 1 is just the instance, so Lua must call manager:Init() with a colon.
			// manager.Init() passes nothing and fails the count.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject rejects an argument that is not a LODManager with a Lua error, so the
			// cast after it cannot fail.
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			lODManager.Init();
			// Returns 0 because Init leaves nothing on the Lua stack.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshLod(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			// Only the instance is passed, and nothing is returned to Lua.
			lODManager.RefreshLod();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeLevel(IntPtr L)
	{
		int result;
		try
		{
			// Two arguments: the instance and the new level number.
			ToLua.CheckArgsCount(L, 2);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			// luaL_checknumber yields a double and the cast truncates toward zero.
			// ChangeLevel(2.9) from Lua therefore reaches C# as 2, and -1.5 reaches it as -1. No
			// range check is made here.
			int lodLevel = (int)LuaDLL.luaL_checknumber(L, 2);
			lODManager.ChangeLevel(lodLevel);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LevelUp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			// Takes no level from Lua. How far the level moves is left to LODManager.LevelUp.
			lODManager.LevelUp();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LevelDown(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			// Same shape as LevelUp: instance only, nothing pushed back.
			lODManager.LevelDown();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowLODLevelDown(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			lODManager.ShowLODLevelDown();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetResolution(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			// Uses the same truncating conversion as ChangeLevel, so a Lua value of 1.5 becomes 1
			// before SetResolution sees it.
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			lODManager.SetResolution(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLODLevel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			// This method takes a plain number, but the level and Level properties take a LODLevel
			// object. Lua must pass a number here and a LODLevel value to the properties.
			int lODLevel = (int)LuaDLL.luaL_checknumber(L, 2);
			lODManager.SetLODLevel(lODLevel);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLODLevel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			int lODLevel = lODManager.GetLODLevel();
			// The int result is widened to long for lua_pushinteger, so no value is lost on the
			// way to Lua. One value is pushed, hence result 1.
			LuaDLL.lua_pushinteger(L, (long)lODLevel);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetShaderLOD(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			lODManager.SetShaderLOD(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEquipEffects(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			// The plural form takes only a number. SetEquipEffect below also takes the GameObject
			// to act on.
			lODManager.SetEquipEffects(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEquipEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			// CheckUnityObject checks argument 2 against GameObject, and argument 3 is the number.
			// Lua therefore calls manager:SetEquipEffect(go, n), and the instance is counted in
			// the total of 3.
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			int value = (int)LuaDLL.luaL_checknumber(L, 3);
			lODManager.SetEquipEffect(go, value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRideEffects(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			lODManager.SetRideEffects(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRideEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			// Same argument layout as SetEquipEffect: instance, GameObject, then a number
			// truncated to int.
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			int value = (int)LuaDLL.luaL_checknumber(L, 3);
			lODManager.SetRideEffect(go, value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPetEffectAndActive(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			// The argument order is fixed. Swapping the GameObject and the number makes the
			// CheckUnityObject call on argument 2 fail.
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			int value = (int)LuaDLL.luaL_checknumber(L, 3);
			lODManager.SetPetEffectAndActive(go, value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGrass(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			int value = (int)LuaDLL.luaL_checknumber(L, 2);
			lODManager.SetGrass(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLodParam(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			int lod = (int)LuaDLL.luaL_checknumber(L, 2);
			// One of the few methods that returns a value. The lod number is truncated to int on
			// the way in, and the int result is pushed as a Lua integer.
			int lodParam = lODManager.GetLodParam(lod);
			LuaDLL.lua_pushinteger(L, (long)lodParam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLODRecommend(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Static, so no instance is expected or counted. The returned LODLevel is pushed
			// through the generic Push, the same way get_level and get_Level push theirs.
			UGAME.LODManager.LODLevel o = UGAME.LODManager.SetLODRecommend();
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsIOS(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool b = UGAME.LODManager.IsIOS();
			// The bool becomes a Lua boolean, true or false.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeviceIsLow(IntPtr L)
	{
		int result;
		try
		{
			// Unlike IsIOS, DeviceIsLow is an instance method, so the manager must be passed with
			// a colon call.
			ToLua.CheckArgsCount(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)ToLua.CheckObject(L, 1, typeof(UGAME.LODManager));
			bool b = lODManager.DeviceIsLow();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int initLOD(IntPtr L)
	{
		int result;
		try
		{
			// Static and takes nothing. The lowercase name is registered as it is, so Lua must
			// spell it initLOD, which is distinct from the instance method Init.
			ToLua.CheckArgsCount(L, 0);
			UGAME.LODManager.initLOD();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. If an argument is not a UnityEngine.Object, the cast
			// throws and the comparison ends in a Lua error instead of returning false.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == operator, not reference equality. That operator
			// treats a destroyed object as equal to null, so two destroyed objects compare equal.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_level(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Property accessors read the instance with ToObject instead of CheckObject, and skip
			// the argument count. A nil instance leaves obj null, the member access then throws,
			// and the catch reports it.
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			UGAME.LODManager.LODLevel level = lODManager.level;
			// ToLua.Push chooses how the LODLevel value is represented in Lua, so it is not
			// necessarily a plain number.
			ToLua.Push(L, level);
			result = 1;
		}
		catch (Exception e)
		{
			// The message depends on obj. When obj is null, the instance itself was nil, so the
			// fixed "attempt to index level on a nil value" text is used. Otherwise the
			// exception's own message, such as an invalid cast for the wrong object type, is
			// passed on.
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index level on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			int lag = lODManager.lag;
			// The int is widened to long, so any stored value arrives unchanged.
			LuaDLL.lua_pushinteger(L, (long)lag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index lag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__recordDuration(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			float _recordDuration = lODManager._recordDuration;
			// The float is widened to double for lua_pushnumber. Widening is exact, so Lua sees
			// exactly the stored float.
			LuaDLL.lua_pushnumber(L, (double)_recordDuration);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _recordDuration on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__maxMonsterNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			int _maxMonsterNum = lODManager._maxMonsterNum;
			LuaDLL.lua_pushinteger(L, (long)_maxMonsterNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _maxMonsterNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__maxRoleNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			int _maxRoleNum = lODManager._maxRoleNum;
			LuaDLL.lua_pushinteger(L, (long)_maxRoleNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _maxRoleNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__disableSkillEffects(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			bool _disableSkillEffects = lODManager._disableSkillEffects;
			// Pushed as a Lua boolean, so Lua code testing it gets false, not nil, when the flag
			// is off.
			LuaDLL.lua_pushboolean(L, _disableSkillEffects);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _disableSkillEffects on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__devWidth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			float _devWidth = lODManager._devWidth;
			LuaDLL.lua_pushnumber(L, (double)_devWidth);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _devWidth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__devHeight(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			float _devHeight = lODManager._devHeight;
			LuaDLL.lua_pushnumber(L, (double)_devHeight);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _devHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RecordDuration(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			// Reads the RecordDuration member, which is registered separately from
			// _recordDuration. Any logic in that member runs here, while _recordDuration is read
			// directly.
			float recordDuration = lODManager.RecordDuration;
			LuaDLL.lua_pushnumber(L, (double)recordDuration);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index RecordDuration on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LODTable(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			UGAME.LODTable lODTable = lODManager.LODTable;
			// LODTable and SceneLODTable have the same type. Either can be assigned from the other
			// in Lua, since both setters check for LODTable.
			ToLua.Push(L, lODTable);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index LODTable on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SceneLODTable(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			UGAME.LODTable sceneLODTable = lODManager.SceneLODTable;
			ToLua.Push(L, sceneLODTable);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index SceneLODTable on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Level(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			UGAME.LODManager.LODLevel level = lODManager.Level;
			ToLua.Push(L, level);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index Level on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaxMonsterNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			int maxMonsterNum = lODManager.MaxMonsterNum;
			LuaDLL.lua_pushinteger(L, (long)maxMonsterNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index MaxMonsterNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaxRoleNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			int maxRoleNum = lODManager.MaxRoleNum;
			LuaDLL.lua_pushinteger(L, (long)maxRoleNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index MaxRoleNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DisableSkillEffects(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			bool disableSkillEffects = lODManager.DisableSkillEffects;
			LuaDLL.lua_pushboolean(L, disableSkillEffects);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index DisableSkillEffects on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_level(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			// CheckObject demands a LODLevel in argument 2. Assigning a plain number from Lua
			// fails here, even though SetLODLevel accepts one.
			UGAME.LODManager.LODLevel level = (UGAME.LODManager.LODLevel)ToLua.CheckObject(L, 2, typeof(UGAME.LODManager.LODLevel));
			lODManager.level = level;
			// Returns 0 because an assignment in Lua expects no values back.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index level on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			// A fractional value is truncated, so manager.lag = 3.7 stores 3.
			int lag = (int)LuaDLL.luaL_checknumber(L, 2);
			lODManager.lag = lag;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index lag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__recordDuration(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			// Narrowing double to float rounds to the nearest float. A value such as 0.1, read
			// back through get__recordDuration, differs slightly from what Lua assigned.
			float recordDuration = (float)LuaDLL.luaL_checknumber(L, 2);
			lODManager._recordDuration = recordDuration;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _recordDuration on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__maxMonsterNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			int maxMonsterNum = (int)LuaDLL.luaL_checknumber(L, 2);
			lODManager._maxMonsterNum = maxMonsterNum;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _maxMonsterNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__maxRoleNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			int maxRoleNum = (int)LuaDLL.luaL_checknumber(L, 2);
			lODManager._maxRoleNum = maxRoleNum;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _maxRoleNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__disableSkillEffects(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			// Argument 2 is read with luaL_checkboolean rather than as a number, so Lua should
			// assign true or false, not 0 or 1.
			bool disableSkillEffects = LuaDLL.luaL_checkboolean(L, 2);
			lODManager._disableSkillEffects = disableSkillEffects;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _disableSkillEffects on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__devWidth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			// Like _recordDuration, the width is narrowed to float. Whole numbers up to 16777216
			// stay exact, so pixel sizes survive the trip.
			float devWidth = (float)LuaDLL.luaL_checknumber(L, 2);
			lODManager._devWidth = devWidth;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _devWidth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__devHeight(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			float devHeight = (float)LuaDLL.luaL_checknumber(L, 2);
			lODManager._devHeight = devHeight;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index _devHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RecordDuration(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			float recordDuration = (float)LuaDLL.luaL_checknumber(L, 2);
			// Goes through the RecordDuration member, not the _recordDuration one, with the same
			// float narrowing.
			lODManager.RecordDuration = recordDuration;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index RecordDuration on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LODTable(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			// CheckUnityObject validates argument 2 against LODTable. Passing a GameObject or
			// another type raises a Lua error before the member is touched.
			UGAME.LODTable lODTable = (UGAME.LODTable)ToLua.CheckUnityObject(L, 2, typeof(UGAME.LODTable));
			lODManager.LODTable = lODTable;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index LODTable on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SceneLODTable(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			// Same check as set_LODTable, applied to the SceneLODTable member.
			UGAME.LODTable sceneLODTable = (UGAME.LODTable)ToLua.CheckUnityObject(L, 2, typeof(UGAME.LODTable));
			lODManager.SceneLODTable = sceneLODTable;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index SceneLODTable on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Level(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			// Same LODLevel check as set_level, applied to the capitalised Level member.
			UGAME.LODManager.LODLevel level = (UGAME.LODManager.LODLevel)ToLua.CheckObject(L, 2, typeof(UGAME.LODManager.LODLevel));
			lODManager.Level = level;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index Level on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MaxMonsterNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			// MaxMonsterNum receives the truncated int. Negative numbers pass through unchanged,
			// because no bound is applied in this wrapper.
			int maxMonsterNum = (int)LuaDLL.luaL_checknumber(L, 2);
			lODManager.MaxMonsterNum = maxMonsterNum;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index MaxMonsterNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MaxRoleNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			int maxRoleNum = (int)LuaDLL.luaL_checknumber(L, 2);
			// Assigns through the MaxRoleNum member, separate from _maxRoleNum above.
			lODManager.MaxRoleNum = maxRoleNum;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index MaxRoleNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DisableSkillEffects(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGAME.LODManager lODManager = (UGAME.LODManager)obj;
			bool disableSkillEffects = LuaDLL.luaL_checkboolean(L, 2);
			// Same boolean read as set__disableSkillEffects, but assigns through the capitalised
			// member.
			lODManager.DisableSkillEffects = disableSkillEffects;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index DisableSkillEffects on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Read only by GetClassType. It is set by the class's static initialisation before any of
	/// these callbacks uses it.
	/// </summary>
	private static Type classType = typeof(UGAME.LODManager);
}
