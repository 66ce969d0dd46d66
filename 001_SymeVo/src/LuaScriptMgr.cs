using LuaInterface;

/// <summary>
/// Owns the game's Lua state: started with every binding registered, reached through Instance.
/// </summary>
public class LuaScriptMgr
{
	public static LuaScriptMgr Instance { get; private set; }

	public LuaState lua;

	public LuaScriptMgr()
	{
		Instance = this;
		lua = new LuaState();
		lua.Start();
		LuaBinder.Bind(lua);
	}

	/// <summary>
	/// Calls module.func with args and returns its results; null when the module has no such function.
	/// </summary>
	public object[] CallLuaFunction(string module, string func, params object[] args)
	{
		LuaFunction f = GetFunction(module, func);
		if (f == null)
		{
			return null;
		}
		try
		{
			return f.Call(args);
		}
		finally
		{
			f.Dispose();
		}
	}

	public LuaFunction GetFunction(string module, string func)
	{
		return lua.GetFunction(module + "." + func, true);
	}

	public LuaTable GetTable(string name)
	{
		return lua.GetTable(name);
	}

	/// <summary>
	/// Runs a full Lua collection, so C# objects that Lua no longer holds are let go.
	/// </summary>
	public void CollectObject()
	{
		lua.DoString("collectgarbage('collect')");
	}

	/// <summary>
	/// The memory Lua uses, in KB.
	/// </summary>
	public string LuaMemReport()
	{
		LuaFunction count = lua.GetFunction("collectgarbage", true);
		try
		{
			return string.Format("{0:F1}", count.Call("count")[0]);
		}
		finally
		{
			count.Dispose();
		}
	}
}
