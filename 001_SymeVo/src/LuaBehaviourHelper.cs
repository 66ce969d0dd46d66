/*
 * Extension methods that find LuaBehaviour components on a GameObject or Transform by Lua class
 * name and return their tables. A further method adds a LuaBehaviourWithLifeCycle configured with
 * combined lifecycle flags. The lookups borrow temporary lists from ListPool and clear and release
 * them before returning.
 */
using LuaInterface;
using UnityEngine;
using System;

public static class LuaBehaviourHelper
{
	public static LuaTable GetLuaBehaivour(this GameObject go, string className)
	{
		if (go == null)
		{
			throw new ArgumentNullException("go");
		}

		if (string.IsNullOrEmpty(className))
		{
			throw new ArgumentNullException("className");
		}

		LuaTable result = null;

		// Only the first matching component's table is returned, in GetComponents order. The
		// result is null if nothing matches.
		var tmpList = ListPool<LuaBehaviour>.Get();
		go.GetComponents(tmpList);

		for (int i = 0; i < tmpList.Count; ++i)
		{
			var lb = tmpList[i];
			if (lb.LuaClassName == className)
			{
				result = lb.LuaObject;
				break;
			}
		}

		tmpList.Clear();
		ListPool<LuaBehaviour>.Release(tmpList);

		return result;
	}

	public static LuaTable[] GetLuaBehaivours(this GameObject go, string className)
	{
		var result = ListPool<LuaTable>.Get();

		var tmpList = ListPool<LuaBehaviour>.Get();
		go.GetComponents(tmpList);

		for (int i = 0; i < tmpList.Count; ++i)
		{
			var lb = tmpList[i];
			if (lb.LuaClassName == className)
			{
				result.Add(lb.LuaObject);
			}
		}

		// The array is copied out before the pooled list is cleared and released, since the pool
		// can hand that list out again.
		var rt = result.ToArray();

		tmpList.Clear();
		ListPool<LuaBehaviour>.Release(tmpList);
		result.Clear();
		ListPool<LuaTable>.Release(result);

		return rt;
	}

	public static LuaTable GetLuaBehaivour(this Transform t, string className)
	{
		return GetLuaBehaivour(t.gameObject, className);
	}

	public static LuaTable[] GetLuaBehaivours(this Transform t, string className)
	{
		return GetLuaBehaivours(t.gameObject, className);
	}

	public static LuaTable AddLuaBehaviourWithLifeCycle(this GameObject go, string className, params LifeCycleFunc[] lifeCycle)
	{
		if (go == null)
		{
			throw new ArgumentNullException("go");
		}

		if (string.IsNullOrEmpty(className))
		{
			throw new ArgumentNullException("className");
		}

		if (lifeCycle == null || lifeCycle.Length == 0)
		{
			throw new ArgumentNullException("lifeCycle");
		}

		var lb = go.AddComponent<LuaBehaviourWithLifeCycle>();
		// Flags are OR-ed together. For example, Start and OnEnable give a value with both bits
		// set, and a repeated flag changes nothing.
		LifeCycleFunc lc = 0;
		for (int i = 0; i < lifeCycle.Length; ++i)
		{
			lc |= lifeCycle[i];
		}
		// AddComponent has already run Awake, which read LuaObject while the class name was empty.
		// The cached table therefore stays null, and Init's checks pass.
		lb.Init(className, lc);
		return lb.LuaObject;
	}

}
