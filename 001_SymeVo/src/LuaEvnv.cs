/*
 * Sets up one Lua state in Awake: it adds the script search folder, starts the state, binds C#
 * types and runs MainTest.lua. It then installs a LuaBehaviourCreator that every LuaBehaviour
 * uses. A Load button calls the Lua function LoadTestPrefab with the inspector-set prefab name,
 * and OnDestroy disposes the state.
 */
using UnityEngine;
using LuaInterface;

public class LuaEvnv : MonoBehaviour 
{
	[SerializeField]
	string m_loadPrefab;

	void Awake()
	{
		Debug.Log(typeof(int).Name);

		Instance = this;
		LuaInstance = new LuaState();

		// set require base folder
		LuaInstance.AddSearchPath(Application.dataPath + "/LuaBehaviour/Example/LuaBehaviours");
		
		LuaInstance.Start();
		LuaBinder.Bind(LuaInstance);

		LuaInstance.DoFile("MainTest.lua");
				
		LuaBehaviour.LuaBehaviourCreator = new LuaBehaviourCreator(LuaInstance);
	}

	void OnDestroy()
	{
		LuaInstance.Dispose();
	}

	void OnGUI()
	{
		if(GUILayout.Button("Load"))
		{
			// The function is looked up on each click and disposed in finally, whether or not the
			// call succeeds.
			var load = LuaInstance.GetFunction("LoadTestPrefab", true);
			try
			{
				if(load != null)
				{						
					load.Call(m_loadPrefab);
				}
				else
				{
					Debug.LogError("func == null");
				}
			}
			finally
			{
				if(load != null)
				{
					load.Dispose();
				}				
			}
		}
	}
	
	public static LuaEvnv Instance
	{ 
		get;
		private set;
	}

	private static LuaState LuaInstance
	{
		get;
		set;
	}
}
