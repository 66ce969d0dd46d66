/*
 * Builds Lua behaviour tables by calling the global Lua function CreateLuaBehaviour with a class
 * name and the component. That function is fetched once, cached in m_createFun, and released by
 * Dispose.
 */
using LuaInterface;
using System;
using UnityEngine;

public class LuaBehaviourCreator : ILuaBehaviourCreator, IDisposable
{
	public LuaBehaviourCreator(LuaState luaState)
	{
		if (luaState == null)
		{
			throw new ArgumentNullException("luaState");
		}

		m_luaState = luaState;
	}

	LuaTable ILuaBehaviourCreator.CreateLuaBehaviour(string luaClassName, LuaBehaviour lb)
	{
		if (m_createFun == null)
		{
			m_createFun = m_luaState.GetFunction("CreateLuaBehaviour", true);
			if (m_createFun == null)
			{
				// Returning null here makes LuaBehaviour.LuaObject throw for the requested class.
				Debug.LogError("missing func 'CreateLuaBehaviour'");
				return null;
			}
		}

		var result = m_createFun.Call(luaClassName,lb);
		// Only the first return value is used, as the new table.
		var table = (LuaTable)result[0];
		return table;
	}

	public void Dispose()
	{
		if (m_createFun != null)
		{
			m_createFun.Dispose();
			m_createFun = null;
		}
	}

	LuaState m_luaState;
	LuaFunction m_createFun;
}
