/*
 * Attaches a Lua table, looked up by name in the Lua state of LuaScriptMgr, to a GameObject as a
 * component. The static helpers find or add the component and initialize it. Initilize resolves
 * the table through a static cache shared by every LuaAction, so all components naming the same
 * script get the same LuaTable, and it also grabs the table's Update function. CallLuaFunction
 * invokes a named function with the table as self and the GameObject as argument.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

namespace PelnoLor
{
	public class LuaAction : MonoBehaviour
	{
		LuaScriptMgr m_LuaScriptMgr = null;
		public LuaScriptMgr uluaMgr {
			get {
				if (m_LuaScriptMgr == null) {
					m_LuaScriptMgr = LuaScriptMgr.Instance;
				}
				return m_LuaScriptMgr;
			}
		}
		
		LuaState s_luaState = null;

        /// <summary>
        /// Keyed by script name and never cleared here; a table is fetched from the Lua state only
        /// the first time its name is requested.
        /// </summary>
        public static SortedList<string, LuaTable> cacheTableList = new SortedList<string, LuaTable>();
		
		public string LuaScript;
		
		public LuaTable LuaModule {
			get;
			private set;
		}

		public LuaFunction m_luaUpdate = null;
		
		//设置一个可以得到LuaAction的方法
		public static LuaTable GetLuaAction(GameObject go)
		{
			LuaAction luaAction = go.GetComponent<LuaAction>();
			if (luaAction == null) {
				return null;
			}
			return luaAction.LuaModule;
		}
	    //挂接lua脚本
		public static LuaTable AddLuaAction(GameObject go, string luaFile)
		{
			// An existing component is initialized again, so its LuaModule and m_luaUpdate are
			// replaced with those for the new file.
			LuaAction luaAction = go.GetComponent<LuaAction>();
			if (luaAction == null) {
				luaAction = go.AddComponent<LuaAction>();
				luaAction.Initilize(luaFile);
			}
			else
			{
				luaAction.Initilize(luaFile);
			}
			return luaAction.LuaModule;
		}
		public static LuaTable AddLuaActionUseNew(GameObject go, string luaFile)
		{
			LuaAction luaAction = go.GetComponent<LuaAction>();
			if (luaAction == null) {
				luaAction = go.AddComponent<LuaAction>();
				luaAction.InitilizeUseNew(luaFile);
			}
			else
			{
				luaAction.InitilizeUseNew(luaFile);
			}
			return luaAction.LuaModule;
		}
	    //初始挂接方法
		public void Initilize(string luaFile)
		{
			LuaScript = luaFile;
			//调用LuA脚本。
			RunLuaFile(luaFile);     
			if (LuaModule != null) {
				m_luaUpdate = LuaModule.GetLuaFunction ("Update");
			}
		}
		/// <summary>
		/// Looks up the table and its New function but leaves LuaModule unchanged.
		/// AddLuaActionUseNew therefore returns the component's earlier module, which is null on a
		/// fresh component.
		/// </summary>
		public void InitilizeUseNew(string luaFile)
		{
			LuaScript = luaFile;
			//调用LuA脚本。
			RunLuaFileUseNew(luaFile);     
		}
		
		void RunLuaFile(string luaFile)
		{
			// A null or empty name leaves LuaModule and m_luaUpdate as they were.
			if (string.IsNullOrEmpty(luaFile))
				return;
			if (uluaMgr != null) {
				//获取luastate(单线程保证的)
				s_luaState = uluaMgr.lua;
                if (!cacheTableList.ContainsKey(luaFile))
                {
                    LuaModule = s_luaState.GetTable(luaFile);
                    cacheTableList[luaFile] = LuaModule;
                }
                else
                {
                    LuaModule = cacheTableList[luaFile];
                }
			}
		}
		void RunLuaFileUseNew(string luaFile)
		{
			if (string.IsNullOrEmpty(luaFile))
				return;
			if (uluaMgr != null) {
				//获取luastate(单线程保证的)
				s_luaState = uluaMgr.lua;
				LuaTable luatable = s_luaState.GetTable (luaFile);
				LuaFunction m_luaNew = luatable.GetLuaFunction ("New");
				if(m_luaNew != null)
				{
					m_luaNew.Dispose ();
				}
			}
		}
		
		//动作列表操作的时候触发。
		public void ObjectClick ()
		{
			// 点击对像的方法；
			CallLuaFunction("OnMouseDown", LuaModule, gameObject);
		}
		
		//调用lua脚本方法。
		void CallLuaFunction(string funcName, LuaTable luaModule, GameObject go)
		{
			// The function is looked up on every call and disposed afterwards, so nothing is
			// cached between calls.
			if (luaModule == null)
				return;
			LuaFunction confunc = luaModule.GetLuaFunction(funcName);
			if(confunc != null)
			{
				confunc.Call(luaModule, go);
			}
			if(confunc != null)
			{
				confunc.Dispose();
			}
			
		}
	}
}
