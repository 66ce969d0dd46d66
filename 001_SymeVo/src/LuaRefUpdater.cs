/*
 * Ties the lifetime of disposable Lua references to Unity objects. Owners register references
 * through the static AddToObj, and LuaRefUpdater keeps one set per owner. It disposes a set's
 * entries when OnObjDestroy is called for that owner, or when a periodic sweep finds the owner
 * destroyed, and recycles emptied sets through a static stack. MonoEvent forwards trigger events
 * to a Lua callback and registers its references the same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public class MonoEvent : UnityEngine.MonoBehaviour {
	void Start () {}

	LuaFunction mLuaCallBack = null;
	LuaTable mLuaTable = null;

    /// <summary>
    /// Calls back with the stored table as the first argument, followed by 1 for enter or 0 for
    /// exit.
    /// </summary>
    public void OnTriggerEnter(Collider collider){
        if (mLuaCallBack != null && mLuaTable != null)
            mLuaCallBack.Call(new object[] { mLuaTable, 1 });
    }
    public void OnTriggerExit(Collider collider)
    {
        if (mLuaCallBack != null && mLuaTable != null)
            mLuaCallBack.Call(new object[] { mLuaTable, 0 });
    }

	public void SetLuaCallBack(LuaFunction luaFunction, LuaTable luaTable)
	{
		mLuaCallBack = luaFunction;
		mLuaTable = luaTable;
		LuaRefUpdater.AddToObj (mLuaCallBack, this);
		LuaRefUpdater.AddToObj (mLuaTable, this);
	}

	void OnDestroy()
	{
		LuaRefUpdater.OnObjDestroy (this);
	}
}
    
public class LuaRefUpdater : MonoBehaviour
{
	static LuaRefUpdater s_instance;
	Dictionary<UnityEngine.Object, HashSet<IDisposable>> m_objs = new Dictionary<UnityEngine.Object, HashSet<IDisposable>>();
	List<UnityEngine.Object> m_tempList = new List<UnityEngine.Object>();
	static Stack<HashSet<IDisposable>> s_cache = new Stack<HashSet<IDisposable>>();
	/// <summary>
	/// The first sweep runs five seconds after Awake, then every five seconds.
	/// </summary>
	void Awake()
	{
		s_instance = this;
		InvokeRepeating ("UpdateRef", 5, 5);
	}
	void UpdateRef()
	{
		m_tempList.Clear ();
		foreach (var item in m_objs) 
		{
			// Unity's bool conversion is false for destroyed objects, so only owners that are
			// already destroyed are collected.
			if(item.Key)
				continue;
            m_tempList.Add(item.Key);
			foreach (var trashItem in item.Value) 
			{
				trashItem.Dispose();
			}
			item.Value.Clear();
			s_cache.Push(item.Value);
            m_tempList.Add(item.Key);
		}
        foreach (var key in m_tempList)
        {
            m_objs.Remove(key);
        }
	}
	void _AddToObj(IDisposable disposableObj, UnityEngine.Object obj)
	{
		HashSet<IDisposable> set;
		if( !m_objs.TryGetValue (obj, out set))
		{
			if(s_cache.Count > 0)
				set = s_cache.Pop();
			else
				set = new HashSet<IDisposable> ();
			m_objs.Add (obj, set);
		}
		// A reference equal to one already in the set is disposed at once instead of being stored
		// twice.
		if (!set.Add (disposableObj)) 
			disposableObj.Dispose ();
	}
	void _OnObjDestroy(UnityEngine.Object obj)
	{
		HashSet<IDisposable> set;
		if( m_objs.TryGetValue (obj, out set))
		{
			foreach (var item in set) 
			{
				item.Dispose();
			}
			set.Clear();
			s_cache.Push(set);
			m_objs.Remove (obj);
		}
	}
	void _Remove(UnityEngine.Object obj, IDisposable disposableObj)
	{
		HashSet<IDisposable> set;
		if( m_objs.TryGetValue (obj, out set))
		{
			if(set.Remove(disposableObj))
				disposableObj.Dispose();
		}
	}

	public static void AddToObj(IDisposable disposableObj, UnityEngine.Object obj)
	{
		// Without an awake LuaRefUpdater, the reference is neither tracked nor disposed. With a
		// destroyed or null owner, it is disposed at once.
		if (s_instance && disposableObj != null) 
		{
			if(obj)
				s_instance._AddToObj(disposableObj, obj);
			else
				disposableObj.Dispose();
		}
	}
	public static void Remove(UnityEngine.Object obj, IDisposable disposableObj)
	{
		if (s_instance && disposableObj != null) 
			s_instance._Remove(obj, disposableObj);
	}
	public static void OnObjDestroy(UnityEngine.Object obj)
	{
		if (s_instance) 
			s_instance._OnObjDestroy (obj);
	}
}
