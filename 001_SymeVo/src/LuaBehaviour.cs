/*
 * Binds a MonoBehaviour to a Lua table, which the static LuaBehaviourCreator builds for the class
 * named in m_luaClass. The table is created lazily on the first read of LuaObject. It is then
 * filled from the inspector-set arrays: object references, floats, strings, Vector3s and colors.
 * CallMethod resolves Lua methods by name, caches them in m_funcDict, and calls them with the
 * table as self. OnDestroy flags the table as destroyed, then disposes it and every cached
 * function.
 */
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System;

public class LuaBehaviour : MonoBehaviour 
{
	[SerializeField]
	string m_luaClass;

	[Serializable]
	public class LuaPropertyBase
	{
		public string PropertyName;
	}

	[Serializable]
	public class LuaUObjectProperty : LuaPropertyBase
	{
		public UnityEngine.Object Value;
	}

	[Serializable]
	public class LuaFlotProperty : LuaPropertyBase
	{
		public float Value;
	}

	[Serializable]
	public class LuaStringProperty : LuaPropertyBase
	{
		public string Value;
	}

	[Serializable]
	public class LuaVector3Property : LuaPropertyBase
	{
		public Vector3 Value;
	}
	
	[Serializable]
	public class LuaColorProperty : LuaPropertyBase
	{
		public Color Value;
	}
	
	[SerializeField]
	LuaUObjectProperty[] m_properties = new LuaUObjectProperty[0];
	
	[SerializeField]
	LuaFlotProperty[] m_floatPps;
	
	[SerializeField]
	LuaStringProperty[] m_stringPps;
	
	[SerializeField]
	LuaVector3Property[] m_vec3Pps;
	
	[SerializeField]
	LuaColorProperty[] m_colorPps;

	Dictionary<string, LuaFunction> m_funcDict = new Dictionary<string, LuaFunction>();

	LuaTable m_luaBehaviour;

	public LuaTable LuaObject
	{
		get
		{
			// The table is built at most once while it stays non-null. With no creator or an empty
			// class name, the getter returns null and tries again on the next read.
			if (m_luaBehaviour == null && LuaBehaviourCreator != null && !string.IsNullOrEmpty(m_luaClass))
			{
				m_luaBehaviour = LuaBehaviourCreator.CreateLuaBehaviour(m_luaClass, this);
				
				if (m_luaBehaviour == null)
				{
					throw new System.ArgumentNullException(string.Format("Cant find lua behaviour '{0}'", m_luaClass));
				}

				foreach (var pp in m_properties)
				{
					if (pp.Value != null)
					{
						// A referenced LuaBehaviour is stored as its own Lua table, which builds
						// that table first if needed. If that table comes back null, the property
						// is left unset.
						var lb = pp.Value as LuaBehaviour;
						if (lb != null)
						{
							var lbTable = lb.LuaObject;
							if (lbTable != null)
							{
								m_luaBehaviour[pp.PropertyName] = lbTable;
							}
						}
						else
						{
							m_luaBehaviour[pp.PropertyName] = pp.Value;
						}
					}
				}

				// set base type property
				if (m_floatPps != null)
				{
					// These arrays may be null, unlike m_properties, which defaults to empty. They
					// are applied after the object references, so a repeated property name ends
					// with the value from the later array.
					foreach (var pp in m_floatPps)
					{
						m_luaBehaviour[pp.PropertyName] = pp.Value;
					}
				}

				if (m_stringPps != null)
				{
					foreach (var pp in m_stringPps)
					{
						m_luaBehaviour[pp.PropertyName] = pp.Value;
					}
				}

				if (m_vec3Pps != null)
				{
					foreach (var pp in m_vec3Pps)
					{
						m_luaBehaviour[pp.PropertyName] = pp.Value;
					}
				}

				if (m_colorPps != null)
				{
					foreach (var pp in m_colorPps)
					{
						m_luaBehaviour[pp.PropertyName] = pp.Value;
					}
				}
			}

			return m_luaBehaviour;
		}
	}

	/// <summary>
	/// Shared by every instance. LuaEvnv assigns it in Awake, and until then LuaObject returns
	/// null.
	/// </summary>
	public static ILuaBehaviourCreator LuaBehaviourCreator;

	[NoToLua]
	internal void CallMethod(string methodName, UnityEngine.Object objValue, float floatValue, BaseEventData eventData)
	{
		if (LuaObject != null)
		{
			LuaFunction func;
			// A null lookup result is cached as well, so a missing method is searched for once but
			// logs an error on every call.
			if(!m_funcDict.TryGetValue(methodName,out func))
			{
				func = LuaObject.GetLuaFunction(methodName);
				m_funcDict.Add(methodName,func);
			}
			
			if (func != null)
			{
				// A LuaBehaviour argument reaches Lua as its table rather than as the component.
				var lb = objValue as LuaBehaviour;
				if (lb != null)
				{
					func.Call(LuaObject, lb.LuaObject, floatValue, eventData);
				}
				else
				{
					func.Call(LuaObject, objValue, floatValue, eventData);
				}
			}
			else
			{
				Debug.LogError(string.Format("Cannot find method '{0}' in luaClass '{1}'", methodName, m_luaClass), gameObject);
			}
		}
	}

	protected virtual void OnDestroy()
	{
		if (m_luaBehaviour != null)
		{
			// The flag is written while the table is still valid, just before it is disposed.
			m_luaBehaviour["IsDestroyed"] = true;
			m_luaBehaviour.Dispose();
			m_luaBehaviour = null;
		}
		
		foreach(var func in m_funcDict.Values)
		{
			if (func != null)
			{
				func.Dispose();
			}
		}
	}

	[NoToLua]
	public string LuaClassName
	{
		get
		{
			return m_luaClass;
		}
		set
		{
			m_luaClass = value;
		}
	}
}
