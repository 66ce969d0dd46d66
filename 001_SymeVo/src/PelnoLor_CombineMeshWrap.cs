/*
 * Exposes the CombineMesh MonoBehaviour to Lua. Combine chooses between two C# overloads from the
 * stack height and the argument types. DealOptimization and sObjectList reach static members, so
 * they take no instance from slot 1. The three instance fields, allRenders, go and renders, use
 * the same getter and setter scheme as ChildRoll: the object comes from slot 1 and any new value
 * from slot 2. Collections cross into Lua through ToLua.PushObject, and setters accept them only
 * through CheckObject with the exact generic type.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lua binding for PelnoLor.CombineMesh, registered under MonoBehaviour. It follows the same
/// cached-delegate and error-reporting pattern as the ChildRoll wrapper.
/// </summary>
public class PelnoLor_CombineMeshWrap
{
	/// <summary>
	/// Each delegate field is created on the first Register call and reused by any later call.
	/// </summary>
	private static LuaCSFunction combineFunc;

	private static LuaCSFunction dealOptimizationFunc;

	private static LuaCSFunction getClassTypeFunc;

	private static LuaCSFunction equalityFunc;

	private static LuaCSFunction toStringFunc;

	private static LuaCSFunction getAllRendersFunc;

	private static LuaCSFunction setAllRendersFunc;

	private static LuaCSFunction getGoFunc;

	private static LuaCSFunction setGoFunc;

	private static LuaCSFunction getRendersFunc;

	private static LuaCSFunction setRendersFunc;

	private static LuaCSFunction getObjectListFunc;

	private static LuaCSFunction setObjectListFunc;

	/// <summary>
	/// GetClassType pushes this value.
	/// </summary>
	private static Type classType = typeof(PelnoLor.CombineMesh);

	public static void Register(LuaState L)
	{
		// This opens the CombineMesh class table with MonoBehaviour as its base type. All
		// registrations until EndClass attach to it.
		L.BeginClass(typeof(PelnoLor.CombineMesh), typeof(MonoBehaviour), null);
		if (PelnoLor_CombineMeshWrap.combineFunc == null)
		{
			PelnoLor_CombineMeshWrap.combineFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.Combine);
		}
		L.RegFunction("Combine", PelnoLor_CombineMeshWrap.combineFunc);
		if (PelnoLor_CombineMeshWrap.dealOptimizationFunc == null)
		{
			PelnoLor_CombineMeshWrap.dealOptimizationFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.DealOptimization);
		}
		L.RegFunction("DealOptimization", PelnoLor_CombineMeshWrap.dealOptimizationFunc);
		if (PelnoLor_CombineMeshWrap.getClassTypeFunc == null)
		{
			PelnoLor_CombineMeshWrap.getClassTypeFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.GetClassType);
		}
		L.RegFunction("GetClassType", PelnoLor_CombineMeshWrap.getClassTypeFunc);
		if (PelnoLor_CombineMeshWrap.equalityFunc == null)
		{
			PelnoLor_CombineMeshWrap.equalityFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.op_Equality);
		}
		// Lua == between two CombineMesh userdata runs op_Equality through this metamethod.
		L.RegFunction("__eq", PelnoLor_CombineMeshWrap.equalityFunc);
		if (PelnoLor_CombineMeshWrap.toStringFunc == null)
		{
			PelnoLor_CombineMeshWrap.toStringFunc = new LuaCSFunction(ToLua.op_ToString);
		}
		L.RegFunction("__tostring", PelnoLor_CombineMeshWrap.toStringFunc);
		if (PelnoLor_CombineMeshWrap.getAllRendersFunc == null)
		{
			PelnoLor_CombineMeshWrap.getAllRendersFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.get_allRenders);
		}
		if (PelnoLor_CombineMeshWrap.setAllRendersFunc == null)
		{
			PelnoLor_CombineMeshWrap.setAllRendersFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.set_allRenders);
		}
		// Reading or assigning allRenders in Lua calls get_allRenders or set_allRenders.
		L.RegVar("allRenders", PelnoLor_CombineMeshWrap.getAllRendersFunc, PelnoLor_CombineMeshWrap.setAllRendersFunc);
		if (PelnoLor_CombineMeshWrap.getGoFunc == null)
		{
			PelnoLor_CombineMeshWrap.getGoFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.get_go);
		}
		if (PelnoLor_CombineMeshWrap.setGoFunc == null)
		{
			PelnoLor_CombineMeshWrap.setGoFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.set_go);
		}
		L.RegVar("go", PelnoLor_CombineMeshWrap.getGoFunc, PelnoLor_CombineMeshWrap.setGoFunc);
		if (PelnoLor_CombineMeshWrap.getRendersFunc == null)
		{
			PelnoLor_CombineMeshWrap.getRendersFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.get_renders);
		}
		if (PelnoLor_CombineMeshWrap.setRendersFunc == null)
		{
			PelnoLor_CombineMeshWrap.setRendersFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.set_renders);
		}
		L.RegVar("renders", PelnoLor_CombineMeshWrap.getRendersFunc, PelnoLor_CombineMeshWrap.setRendersFunc);
		if (PelnoLor_CombineMeshWrap.getObjectListFunc == null)
		{
			PelnoLor_CombineMeshWrap.getObjectListFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.get_sObjectList);
		}
		if (PelnoLor_CombineMeshWrap.setObjectListFunc == null)
		{
			PelnoLor_CombineMeshWrap.setObjectListFunc = new LuaCSFunction(PelnoLor_CombineMeshWrap.set_sObjectList);
		}
		// sObjectList is a static field, yet it is registered with the same RegVar call as the
		// instance fields. Its getter and setter simply do not read an instance.
		L.RegVar("sObjectList", PelnoLor_CombineMeshWrap.getObjectListFunc, PelnoLor_CombineMeshWrap.setObjectListFunc);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, PelnoLor_CombineMeshWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Combine(IntPtr L)
	{
		int result;
		try
		{
			// The stack height counts the instance as well, and it selects which Combine overload
			// applies.
			int num = LuaDLL.lua_gettop(L);
			// Both the count and the types must match. For example, obj:Combine(true) leaves two
			// values, a CombineMesh and a bool, and takes this branch.
			if (num == 2 && TypeChecker.CheckTypes(L, 1, typeof(PelnoLor.CombineMesh), typeof(bool)))
			{
				PelnoLor.CombineMesh combineMesh = (PelnoLor.CombineMesh)ToLua.ToObject(L, 1);
				// lua_toboolean is enough here because CheckTypes has already confirmed a boolean
				// in slot 2.
				bool destroy = LuaDLL.lua_toboolean(L, 2);
				combineMesh.Combine(destroy);
				result = 0;
			}
			else if (num == 8 && TypeChecker.CheckTypes(L, 1, typeof(PelnoLor.CombineMesh), typeof(bool), typeof(string), typeof(int), typeof(int), typeof(SkinnedMeshRenderer), typeof(GameObject), typeof(bool)))
			{
				// This branch runs only when eight values matched the CheckTypes list, so the
				// unchecked reads below line up with those types. The eight values are the
				// instance, the destroy flag, a path string, two counts, a SkinnedMeshRenderer, a
				// GameObject and a final flag.
				PelnoLor.CombineMesh combineMesh = (PelnoLor.CombineMesh)ToLua.ToObject(L, 1);
				bool destroy = LuaDLL.lua_toboolean(L, 2);
				string strsCharacterPath = ToLua.ToString(L, 3);
				// The count is truncated toward zero like the other integer conversions, so 2.9
				// becomes 2.
				int allEquipCount = (int)LuaDLL.lua_tonumber(L, 4);
				int equipLoadCount = (int)LuaDLL.lua_tonumber(L, 5);
				SkinnedMeshRenderer equipRenderers = (SkinnedMeshRenderer)ToLua.ToObject(L, 6);
				GameObject characterPart = (GameObject)ToLua.ToObject(L, 7);
				bool isOver = LuaDLL.lua_toboolean(L, 8);
				combineMesh.Combine(destroy, strsCharacterPath, allEquipCount, equipLoadCount, equipRenderers, characterPart, isOver);
				result = 0;
			}
			else
			{
				// Any other count or type mix raises this Lua error. Examples are obj:Combine()
				// with only the instance, or a number where the bool is expected.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelnoLor.CombineMesh.Combine");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DealOptimization(IntPtr L)
	{
		int result;
		try
		{
			// This wraps a static method, so slot 1 holds the bool rather than an instance. Lua
			// calls it with a dot, not a colon.
			ToLua.CheckArgsCount(L, 2);
			bool b = LuaDLL.luaL_checkboolean(L, 1);
			// CheckUnityObject requires slot 2 to hold a GameObject.
			GameObject go = (GameObject)ToLua.CheckUnityObject(L, 2, typeof(GameObject));
			PelnoLor.CombineMesh.DealOptimization(b, go);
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
			// Neither slot is type-checked. A value that is not a UnityEngine.Object fails the
			// cast and becomes a Lua error.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null.
			bool o = obj == obj2;
			LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_allRenders(IntPtr L)
	{
		// obj stays null if slot 1 yields no object. The catch block then reports indexing a nil
		// value instead of the raw exception text.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.CombineMesh combineMesh = (PelnoLor.CombineMesh)obj;
			// The nested dictionary is keyed by string, then by two int levels, and ends in lists
			// of SkinnedMeshRenderer. It is pushed to Lua as one object.
			Dictionary<string, Dictionary<int, Dictionary<int, List<SkinnedMeshRenderer>>>> allRenders = combineMesh.allRenders;
			ToLua.PushObject(L, allRenders);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index allRenders on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_go(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.CombineMesh combineMesh = (PelnoLor.CombineMesh)obj;
			GameObject go = combineMesh.go;
			// The cast picks ToLua's Unity-object Push overload.
			ToLua.Push(L, (UnityEngine.Object)go);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index go on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_renders(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.CombineMesh combineMesh = (PelnoLor.CombineMesh)obj;
			List<PelnoLor.RenderData> renders = combineMesh.renders;
			// The list is pushed as a single object, in the same way as allRenders.
			ToLua.PushObject(L, renders);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index renders on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sObjectList(IntPtr L)
	{
		int result;
		try
		{
			// No instance is read, because the field is static. For the same reason, the error
			// path has no nil-index message.
			ToLua.PushObject(L, PelnoLor.CombineMesh.sObjectList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_allRenders(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.CombineMesh combineMesh = (PelnoLor.CombineMesh)obj;
			// CheckObject requires slot 2 to hold this exact nested dictionary type.
			Dictionary<string, Dictionary<int, Dictionary<int, List<SkinnedMeshRenderer>>>> allRenders = (Dictionary<string, Dictionary<int, Dictionary<int, List<SkinnedMeshRenderer>>>>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, Dictionary<int, Dictionary<int, List<SkinnedMeshRenderer>>>>));
			combineMesh.allRenders = allRenders;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index allRenders on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_go(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.CombineMesh combineMesh = (PelnoLor.CombineMesh)obj;
			// CheckUnityObject requires slot 2 to hold a GameObject.
			GameObject go = (GameObject)ToLua.CheckUnityObject(L, 2, typeof(GameObject));
			combineMesh.go = go;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index go on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_renders(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.CombineMesh combineMesh = (PelnoLor.CombineMesh)obj;
			// Slot 2 must hold a List of RenderData.
			List<PelnoLor.RenderData> renders = (List<PelnoLor.RenderData>)ToLua.CheckObject(L, 2, typeof(List<PelnoLor.RenderData>));
			combineMesh.renders = renders;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index renders on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sObjectList(IntPtr L)
	{
		int result;
		try
		{
			// The static setter reads the new value from slot 2 and leaves slot 1 unread.
			Dictionary<string, BoneWeight[]> sObjectList = (Dictionary<string, BoneWeight[]>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, BoneWeight[]>));
			PelnoLor.CombineMesh.sObjectList = sObjectList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
