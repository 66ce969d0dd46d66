/*
 * Extends LuaBehaviour so that Unity lifecycle and physics messages reach same-named functions on
 * the Lua table, but only for events whose flag is set in m_lifeCycle. Every message goes through
 * Execute, which filters by flag. Start and OnDestroy then use DirectCall, which fetches, calls
 * and disposes the function each time. The repeating events use CacheCall, which keeps functions
 * in m_luaFuncCache. While m_tableCache is null, every message is ignored.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;

public class LuaBehaviourWithLifeCycle : LuaBehaviour
{
	[SerializeField]
	LifeCycleFunc m_lifeCycle;

	LuaTable m_tableCache;
	Dictionary<LifeCycleFunc, LuaFunction> m_luaFuncCache;

	/// <summary>
	/// For a component configured in the inspector, this builds the table. For one added by code
	/// the class name is still empty, so this yields null until Init runs.
	/// </summary>
	void Awake()
	{
		m_tableCache = LuaObject;
	}


	[NoToLua]
	internal void Init(string className, LifeCycleFunc lifeCycle)
	{
		// Init accepts only a component with no class name and no cached table, as left by
		// AddComponent.
		if (!string.IsNullOrEmpty(LuaClassName))
		{
			throw new InvalidOperationException(string.Format("LuaClassName != null"));
		}

		if (m_tableCache != null)
		{
			throw new InvalidOperationException(string.Format("m_tableCache != null"));
		}

		LuaClassName = className;
		m_lifeCycle = lifeCycle;
		m_tableCache = LuaObject;
	}

	void Start()
	{
		// Read again so that a table created after Awake is picked up before the Start call.
		m_tableCache = LuaObject;
		Execute(LifeCycleFunc.Start, null);
	}

	/// <summary>
	/// For a component added by code, this can run right after Awake and before Init. The table is
	/// still null then, so nothing is forwarded.
	/// </summary>
	void OnEnable()
	{
		Execute(LifeCycleFunc.OnEnable, null);
	}

	void OnDisable()
	{
		Execute(LifeCycleFunc.OnDisable, null);
	}

	void OnCollisionEnter(Collision collision)
	{
		Execute(LifeCycleFunc.OnCollisionEnter, collision);
	}

	void OnCollisionStay(Collision collision)
	{
		Execute(LifeCycleFunc.OnCollisionStay, collision);
	}

	void OnCollisionExit(Collision collision)
	{
		Execute(LifeCycleFunc.OnCollisionExit, collision);
	}

	void OnTriggerEnter(Collider other)
	{
		Execute(LifeCycleFunc.OnTriggerEnter, other);
	}

	void OnTriggerStay(Collider other)
	{
		Execute(LifeCycleFunc.OnTriggerStay, other);
	}

	void OnTriggerExit(Collider other)
	{
		Execute(LifeCycleFunc.OnTriggerExit, other);
	}

	protected override void OnDestroy()
	{
		Execute(LifeCycleFunc.OnDestroy, null);

		// Cached functions are disposed here. base.OnDestroy then disposes the table and the base
		// class's own function cache.
		if (m_luaFuncCache != null)
		{
			foreach(var f in m_luaFuncCache.Values)
			{
				if (f != null)
				{
					f.Dispose();
				}
			}
		}

		base.OnDestroy();
	}

	void Execute(LifeCycleFunc lifeCycle, object obj)
	{
		// Flag test example: with m_lifeCycle = Start|OnEnable and event OnDisable, the AND is 0,
		// so the event is skipped.
		if (m_tableCache == null || (lifeCycle & m_lifeCycle) == 0)
		{
			return;
		}

		switch (lifeCycle)
		{
			case LifeCycleFunc.Start:
				DirectCall("Start");
				break;
			case LifeCycleFunc.OnDestroy:
				DirectCall("OnDestroy");
				break;
			case LifeCycleFunc.OnEnable:
				CacheCall(LifeCycleFunc.OnEnable, "OnEnable", obj);
				break;
			case LifeCycleFunc.OnDisable:
				CacheCall(LifeCycleFunc.OnDisable, "OnDisable", obj);
				break;
			case LifeCycleFunc.OnCollisionEnter:
				CacheCall(LifeCycleFunc.OnCollisionEnter, "OnCollisionEnter", obj);
				break;
			case LifeCycleFunc.OnCollisionStay:
				CacheCall(LifeCycleFunc.OnCollisionStay, "OnCollisionStay", obj);
				break;
			case LifeCycleFunc.OnCollisionExit:
				CacheCall(LifeCycleFunc.OnCollisionExit, "OnCollisionExit", obj);
				break;
			case LifeCycleFunc.OnTriggerEnter:
				CacheCall(LifeCycleFunc.OnTriggerEnter, "OnTriggerEnter", obj);
				break;
			case LifeCycleFunc.OnTriggerStay:
				CacheCall(LifeCycleFunc.OnTriggerStay, "OnTriggerStay", obj);
				break;
			case LifeCycleFunc.OnTriggerExit:
				CacheCall(LifeCycleFunc.OnTriggerExit, "OnTriggerExit", obj);
				break;

			// Reached only for a value that is not one of the single flags above, such as a
			// combined value.
			default:
				throw new NotImplementedException(string.Format("Unspported lifeCycle '{0}'", lifeCycle));
		}
	}

	void DirectCall(string func)
	{
		// The function is fetched on every call and disposed in finally, even if the Lua call
		// throws.
		var f = m_tableCache.GetLuaFunction(func);
		try
		{
			if (f != null)
			{
				f.Call(m_tableCache);
			}
			else
			{
				Debug.LogWarning(string.Format("Cannot find lifeCycle func '{0}' in LuaClass '{1}'", func, LuaClassName), gameObject);
			}
		}
		finally
		{
			if (f != null)
			{
				f.Dispose();
			}
		}
	}

	void CacheCall(LifeCycleFunc lifeCycle, string func, object obj)
	{
		if (m_luaFuncCache == null)
		{
			m_luaFuncCache = new Dictionary<LifeCycleFunc, LuaFunction>();
		}

		LuaFunction f;
		if (!m_luaFuncCache.TryGetValue(lifeCycle, out f))
		{
			f = m_tableCache.GetLuaFunction(func);
			// A missing function is cached as null, so each event type is looked up once, but the
			// warning repeats on every call.
			m_luaFuncCache.Add(lifeCycle, f);
		}
			
		if (f != null)
		{
			// The collision or collider goes to Lua as a second argument. Enable and disable calls
			// pass only the table.
			if (obj != null)
			{
				f.Call(m_tableCache, obj);
			}
			else
			{
				f.Call(m_tableCache);
			}
		}
		else
		{
			Debug.LogWarning(string.Format("Cannot find lifeCycle func '{0}' in LuaClass '{1}'", lifeCycle, LuaClassName), gameObject);
		}
	}

}
