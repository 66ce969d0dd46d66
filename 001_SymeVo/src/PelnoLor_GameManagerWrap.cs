/// <summary>
/// Exposes PelnoLor.GameManager to Lua through tolua. Register binds the methods, the __eq and
/// __tostring metamethods, and a getter and setter per property. Each callback returns the number
/// of values it pushed onto the Lua stack.
/// </summary>
public class PelnoLor_GameManagerWrap
{

	/// <summary>
	/// Each LuaCSFunction field caches the delegate handed to Lua for one callback. Register fills
	/// a field only while it is null, so a second Register call reuses the same delegate instead of
	/// allocating another. The static reference also keeps each delegate reachable, so the garbage
	/// collector cannot reclaim a delegate whose function pointer Lua still holds.
	/// </summary>
	static LuaInterface.LuaCSFunction fnUseUGameManager;
	static LuaInterface.LuaCSFunction fnCallBack;
	static LuaInterface.LuaCSFunction fnStartUpdateGame;
	static LuaInterface.LuaCSFunction fnSetLoadCheckUISign;
	static LuaInterface.LuaCSFunction fnLoadCheckUI;
	static LuaInterface.LuaCSFunction fnGetPackageVersionType;
	static LuaInterface.LuaCSFunction fnGetClassType;
	/// <summary>
	/// Holds the delegate for op_Equality. Register installs it under the "__eq" metamethod key
	/// rather than as a named method, so Lua code never calls it by name.
	/// </summary>
	static LuaInterface.LuaCSFunction fnEquality;
	/// <summary>
	/// Holds a delegate for tolua's shared ToLua.op_ToString, not a method of this class. It is
	/// installed as "__tostring" and runs when Lua converts a GameManager to text.
	/// </summary>
	static LuaInterface.LuaCSFunction fnToString;
	/// <summary>
	/// Getter and setter for the Lua key "Platform", which carries EPlatform values. The
	/// PlatformName pair below backs the separate lowercase "platform" key, which holds a string.
	/// </summary>
	static LuaInterface.LuaCSFunction fnGetPlatform;
	static LuaInterface.LuaCSFunction fnSetPlatform;
	static LuaInterface.LuaCSFunction fnGetLogCombat;
	static LuaInterface.LuaCSFunction fnSetLogCombat;
	static LuaInterface.LuaCSFunction fnGetLogBuff;
	static LuaInterface.LuaCSFunction fnSetLogBuff;
	static LuaInterface.LuaCSFunction fnGetRecordForBot;
	static LuaInterface.LuaCSFunction fnSetRecordForBot;
	static LuaInterface.LuaCSFunction fnGetRecordPackage;
	static LuaInterface.LuaCSFunction fnSetRecordPackage;
	static LuaInterface.LuaCSFunction fnGetCheckUpdate;
	static LuaInterface.LuaCSFunction fnSetCheckUpdate;
	static LuaInterface.LuaCSFunction fnGetShowTestServer;
	static LuaInterface.LuaCSFunction fnSetShowTestServer;
	/// <summary>
	/// Paired with the Lua key "m_ScriptMgr". The cache field names drop the prefix, but only the
	/// key string given to RegVar affects what Lua sees.
	/// </summary>
	static LuaInterface.LuaCSFunction fnGetScriptMgr;
	static LuaInterface.LuaCSFunction fnSetScriptMgr;
	static LuaInterface.LuaCSFunction fnGetVersion;
	static LuaInterface.LuaCSFunction fnSetVersion;
	static LuaInterface.LuaCSFunction fnGetDeviceInfo;
	static LuaInterface.LuaCSFunction fnSetDeviceInfo;
	static LuaInterface.LuaCSFunction fnGetOPInfo;
	static LuaInterface.LuaCSFunction fnSetOPInfo;
	static LuaInterface.LuaCSFunction fnGetUniqueInfo;
	static LuaInterface.LuaCSFunction fnSetUniqueInfo;
	static LuaInterface.LuaCSFunction fnGetLogoObj;
	static LuaInterface.LuaCSFunction fnSetLogoObj;
	static LuaInterface.LuaCSFunction fnGetCheckObj;
	static LuaInterface.LuaCSFunction fnSetCheckObj;
	static LuaInterface.LuaCSFunction fnGetIsEditor;
	static LuaInterface.LuaCSFunction fnSetIsEditor;
	/// <summary>
	/// BackgroundTimeLimit, curBrightnessValue and localBrightnessValue are static members of
	/// GameManager. Their callbacks never read a receiver from the Lua stack.
	/// </summary>
	static LuaInterface.LuaCSFunction fnGetBackgroundTimeLimit;
	static LuaInterface.LuaCSFunction fnSetBackgroundTimeLimit;
	static LuaInterface.LuaCSFunction fnGetStartBackgroundTime;
	static LuaInterface.LuaCSFunction fnSetStartBackgroundTime;
	static LuaInterface.LuaCSFunction fnGetCurVersionType;
	static LuaInterface.LuaCSFunction fnSetCurVersionType;
	static LuaInterface.LuaCSFunction fnGetDefaultVersionType;
	static LuaInterface.LuaCSFunction fnSetDefaultVersionType;
	static LuaInterface.LuaCSFunction fnGetCurPackageName;
	static LuaInterface.LuaCSFunction fnSetCurPackageName;
	static LuaInterface.LuaCSFunction fnGetCurBrightness;
	static LuaInterface.LuaCSFunction fnSetCurBrightness;
	static LuaInterface.LuaCSFunction fnGetLocalBrightness;
	static LuaInterface.LuaCSFunction fnSetLocalBrightness;
	/// <summary>
	/// Backs the lowercase "platform" key, a string property separate from "Platform". Lua keys are
	/// case-sensitive, so both keys exist side by side on the class.
	/// </summary>
	static LuaInterface.LuaCSFunction fnGetPlatformName;
	static LuaInterface.LuaCSFunction fnSetPlatformName;
	static LuaInterface.LuaCSFunction fnGetIsEnableGC;
	static LuaInterface.LuaCSFunction fnSetIsEnableGC;
	static LuaInterface.LuaCSFunction fnGetLuaFuncProfilerEnabled;
	static LuaInterface.LuaCSFunction fnSetLuaFuncProfilerEnabled;
	/// <summary>
	/// Only a getter is cached for Instance. Register passes null in place of its setter.
	/// </summary>
	static LuaInterface.LuaCSFunction fnGetInstance;

	/// <summary>
	/// Binds every callback to the GameManager class table in L. The registrations depend on
	/// sitting between BeginClass and EndClass. Each quoted name is the exact key Lua scripts use,
	/// so renaming a string changes the Lua-visible API even when the C# member keeps its name.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table for GameManager and names BaseLua as its base type. Every
		// RegFunction and RegVar that follows attaches to this table until EndClass.
		L.BeginClass(typeof(PelnoLor.GameManager), typeof(PelnoLor.BaseLua));
		L.RegFunction("UseUGameManager", fnUseUGameManager ?? (fnUseUGameManager = new LuaInterface.LuaCSFunction(UseUGameManager)));
		L.RegFunction("CallBack", fnCallBack ?? (fnCallBack = new LuaInterface.LuaCSFunction(CallBack)));
		L.RegFunction("StartUpdateGame", fnStartUpdateGame ?? (fnStartUpdateGame = new LuaInterface.LuaCSFunction(StartUpdateGame)));
		L.RegFunction("SetLoadCheckUISign", fnSetLoadCheckUISign ?? (fnSetLoadCheckUISign = new LuaInterface.LuaCSFunction(SetLoadCheckUISign)));
		L.RegFunction("LoadCheckUI", fnLoadCheckUI ?? (fnLoadCheckUI = new LuaInterface.LuaCSFunction(LoadCheckUI)));
		L.RegFunction("GetPackageVersionType", fnGetPackageVersionType ?? (fnGetPackageVersionType = new LuaInterface.LuaCSFunction(GetPackageVersionType)));
		L.RegFunction("GetClassType", fnGetClassType ?? (fnGetClassType = new LuaInterface.LuaCSFunction(GetClassType)));
		// Lua uses "__eq" when it compares two values of this class with ==. The callback compares
		// both operands as UnityEngine.Object.
		L.RegFunction("__eq", fnEquality ?? (fnEquality = new LuaInterface.LuaCSFunction(op_Equality)));
		L.RegFunction("__tostring", fnToString ?? (fnToString = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString)));
		// RegVar takes the Lua property name, a getter and a setter. A Lua read of obj.Platform
		// runs get_Platform, and an assignment runs set_Platform.
		L.RegVar("Platform", fnGetPlatform ?? (fnGetPlatform = new LuaInterface.LuaCSFunction(get_Platform)), fnSetPlatform ?? (fnSetPlatform = new LuaInterface.LuaCSFunction(set_Platform)));
		L.RegVar("LogCombat", fnGetLogCombat ?? (fnGetLogCombat = new LuaInterface.LuaCSFunction(get_LogCombat)), fnSetLogCombat ?? (fnSetLogCombat = new LuaInterface.LuaCSFunction(set_LogCombat)));
		L.RegVar("LogBuff", fnGetLogBuff ?? (fnGetLogBuff = new LuaInterface.LuaCSFunction(get_LogBuff)), fnSetLogBuff ?? (fnSetLogBuff = new LuaInterface.LuaCSFunction(set_LogBuff)));
		L.RegVar("RecordForBot", fnGetRecordForBot ?? (fnGetRecordForBot = new LuaInterface.LuaCSFunction(get_RecordForBot)), fnSetRecordForBot ?? (fnSetRecordForBot = new LuaInterface.LuaCSFunction(set_RecordForBot)));
		L.RegVar("RecordPackage", fnGetRecordPackage ?? (fnGetRecordPackage = new LuaInterface.LuaCSFunction(get_RecordPackage)), fnSetRecordPackage ?? (fnSetRecordPackage = new LuaInterface.LuaCSFunction(set_RecordPackage)));
		L.RegVar("CheckUpdate", fnGetCheckUpdate ?? (fnGetCheckUpdate = new LuaInterface.LuaCSFunction(get_CheckUpdate)), fnSetCheckUpdate ?? (fnSetCheckUpdate = new LuaInterface.LuaCSFunction(set_CheckUpdate)));
		L.RegVar("ShowTestServer", fnGetShowTestServer ?? (fnGetShowTestServer = new LuaInterface.LuaCSFunction(get_ShowTestServer)), fnSetShowTestServer ?? (fnSetShowTestServer = new LuaInterface.LuaCSFunction(set_ShowTestServer)));
		// The Lua key keeps the C# member's m_ prefix, so scripts must write obj.m_ScriptMgr.
		L.RegVar("m_ScriptMgr", fnGetScriptMgr ?? (fnGetScriptMgr = new LuaInterface.LuaCSFunction(get_m_ScriptMgr)), fnSetScriptMgr ?? (fnSetScriptMgr = new LuaInterface.LuaCSFunction(set_m_ScriptMgr)));
		L.RegVar("Version", fnGetVersion ?? (fnGetVersion = new LuaInterface.LuaCSFunction(get_Version)), fnSetVersion ?? (fnSetVersion = new LuaInterface.LuaCSFunction(set_Version)));
		L.RegVar("DeviceInfo", fnGetDeviceInfo ?? (fnGetDeviceInfo = new LuaInterface.LuaCSFunction(get_DeviceInfo)), fnSetDeviceInfo ?? (fnSetDeviceInfo = new LuaInterface.LuaCSFunction(set_DeviceInfo)));
		L.RegVar("OPInfo", fnGetOPInfo ?? (fnGetOPInfo = new LuaInterface.LuaCSFunction(get_OPInfo)), fnSetOPInfo ?? (fnSetOPInfo = new LuaInterface.LuaCSFunction(set_OPInfo)));
		L.RegVar("UniqueInfo", fnGetUniqueInfo ?? (fnGetUniqueInfo = new LuaInterface.LuaCSFunction(get_UniqueInfo)), fnSetUniqueInfo ?? (fnSetUniqueInfo = new LuaInterface.LuaCSFunction(set_UniqueInfo)));
		L.RegVar("mLogoObj", fnGetLogoObj ?? (fnGetLogoObj = new LuaInterface.LuaCSFunction(get_mLogoObj)), fnSetLogoObj ?? (fnSetLogoObj = new LuaInterface.LuaCSFunction(set_mLogoObj)));
		L.RegVar("mCheckObj", fnGetCheckObj ?? (fnGetCheckObj = new LuaInterface.LuaCSFunction(get_mCheckObj)), fnSetCheckObj ?? (fnSetCheckObj = new LuaInterface.LuaCSFunction(set_mCheckObj)));
		L.RegVar("isEditor", fnGetIsEditor ?? (fnGetIsEditor = new LuaInterface.LuaCSFunction(get_isEditor)), fnSetIsEditor ?? (fnSetIsEditor = new LuaInterface.LuaCSFunction(set_isEditor)));
		L.RegVar("BackgroundTimeLimit", fnGetBackgroundTimeLimit ?? (fnGetBackgroundTimeLimit = new LuaInterface.LuaCSFunction(get_BackgroundTimeLimit)), fnSetBackgroundTimeLimit ?? (fnSetBackgroundTimeLimit = new LuaInterface.LuaCSFunction(set_BackgroundTimeLimit)));
		L.RegVar("StartBackgroundTime", fnGetStartBackgroundTime ?? (fnGetStartBackgroundTime = new LuaInterface.LuaCSFunction(get_StartBackgroundTime)), fnSetStartBackgroundTime ?? (fnSetStartBackgroundTime = new LuaInterface.LuaCSFunction(set_StartBackgroundTime)));
		L.RegVar("CurVersionType", fnGetCurVersionType ?? (fnGetCurVersionType = new LuaInterface.LuaCSFunction(get_CurVersionType)), fnSetCurVersionType ?? (fnSetCurVersionType = new LuaInterface.LuaCSFunction(set_CurVersionType)));
		// The Lua key is spelled exactly as the C# member DeafaultVersionType, so scripts must use
		// that spelling. The cache field names play no part in the lookup.
		L.RegVar("DeafaultVersionType", fnGetDefaultVersionType ?? (fnGetDefaultVersionType = new LuaInterface.LuaCSFunction(get_DeafaultVersionType)), fnSetDefaultVersionType ?? (fnSetDefaultVersionType = new LuaInterface.LuaCSFunction(set_DeafaultVersionType)));
		L.RegVar("CurPackageName", fnGetCurPackageName ?? (fnGetCurPackageName = new LuaInterface.LuaCSFunction(get_CurPackageName)), fnSetCurPackageName ?? (fnSetCurPackageName = new LuaInterface.LuaCSFunction(set_CurPackageName)));
		L.RegVar("curBrightnessValue", fnGetCurBrightness ?? (fnGetCurBrightness = new LuaInterface.LuaCSFunction(get_curBrightnessValue)), fnSetCurBrightness ?? (fnSetCurBrightness = new LuaInterface.LuaCSFunction(set_curBrightnessValue)));
		L.RegVar("localBrightnessValue", fnGetLocalBrightness ?? (fnGetLocalBrightness = new LuaInterface.LuaCSFunction(get_localBrightnessValue)), fnSetLocalBrightness ?? (fnSetLocalBrightness = new LuaInterface.LuaCSFunction(set_localBrightnessValue)));
		// Lowercase "platform" maps to the string property platform, not to "Platform" above. A
		// script that gets the case wrong reads or writes the other property, which has a
		// different type.
		L.RegVar("platform", fnGetPlatformName ?? (fnGetPlatformName = new LuaInterface.LuaCSFunction(get_platform)), fnSetPlatformName ?? (fnSetPlatformName = new LuaInterface.LuaCSFunction(set_platform)));
		L.RegVar("IsEnableGC", fnGetIsEnableGC ?? (fnGetIsEnableGC = new LuaInterface.LuaCSFunction(get_IsEnableGC)), fnSetIsEnableGC ?? (fnSetIsEnableGC = new LuaInterface.LuaCSFunction(set_IsEnableGC)));
		L.RegVar("LuaFuncProfilerEnabled", fnGetLuaFuncProfilerEnabled ?? (fnGetLuaFuncProfilerEnabled = new LuaInterface.LuaCSFunction(get_LuaFuncProfilerEnabled)), fnSetLuaFuncProfilerEnabled ?? (fnSetLuaFuncProfilerEnabled = new LuaInterface.LuaCSFunction(set_LuaFuncProfilerEnabled)));
		// Passing null as the setter leaves Instance read-only from Lua.
		L.RegVar("Instance", fnGetInstance ?? (fnGetInstance = new LuaInterface.LuaCSFunction(get_Instance)), null);
		// Closes the class table. It must come after the last RegFunction or RegVar so that none
		// of them falls outside the class.
		L.EndClass();
	}

	/// <summary>
	/// Pushes the System.Type for GameManager so Lua can obtain the class's type object. It reads
	/// no arguments and does no count check, so it behaves the same however it is called, and it
	/// returns 1 for the single pushed value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Evaluated once when the wrapper class initializes. Every GetClassType call reuses it instead
	/// of calling typeof again.
	/// </summary>
	static System.Type classType=typeof(PelnoLor.GameManager);


	/// <summary>
	/// Forwards a colon call obj:UseUGameManager() to the C# method. Each callback returns how many
	/// results it left on the Lua stack; this one returns 0 because the method returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UseUGameManager(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required: the receiver that a colon call passes as self. A
			// dot call with no self, or a call with any extra argument, fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject confirms that index 1 holds a GameManager before the cast. A value of
			// the wrong type raises an error before the method is reached.
			PelnoLor.GameManager obj = (PelnoLor.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.GameManager));
			obj.UseUGameManager();
			return 0;
		}
		catch (System.Exception e)
		{
			// Turns the C# exception into a Lua error instead of letting it escape into the native
			// Lua call. The Lua caller then sees a normal Lua error that carries the exception's
			// information.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Takes the receiver plus one string, as in obj:CallBack(text), and pushes nothing back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CallBack(System.IntPtr L)
	{
		try
		{
			// Two arguments are required: self at index 1 and the string at index 2. Calling with
			// only the receiver fails here, before CheckString runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.GameManager));
			// CheckString requires a string at index 2. A mismatch is reported to Lua as an error
			// rather than passed on to CallBack.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.CallBack(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Uses the same receiver-only shape as UseUGameManager, forwarding to StartUpdateGame and
	/// returning no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartUpdateGame(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.GameManager));
			obj.StartUpdateGame();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// A receiver-only call: no argument from Lua reaches SetLoadCheckUISign, so whatever it
	/// records is decided entirely on the C# side.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetLoadCheckUISign(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.GameManager));
			obj.SetLoadCheckUISign();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// A receiver-only forwarder for LoadCheckUI that returns 0 results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadCheckUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.GameManager));
			obj.LoadCheckUI();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// The only forwarded method here that returns a value to Lua. It returns 1 because exactly one
	/// value, the enumerator, is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPackageVersionType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(PelnoLor.GameManager));
			// The wrapper neither iterates nor steps the returned IEnumerator. Lua receives the
			// enumerator object itself and has to advance it somehow for its steps to run.
			System.Collections.IEnumerator o = obj.GetPackageVersionType();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Backs the __eq metamethod. Both operands are read with ToObject, which does no type check,
	/// and are then cast. A non-Unity object on either side fails the cast, and the catch reports
	/// it as a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both variables are typed UnityEngine.Object, so this == is Unity's overloaded
			// operator rather than a plain reference comparison. Under that operator a destroyed
			// object compares equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Platform(System.IntPtr L)
	{
		// Each instance getter declares o outside the try so the catch can tell whether the
		// receiver was nil. If ToObject yields null, the cast of null succeeds and reading the
		// property throws. With o still null, the catch replaces the exception text with "attempt
		// to index Platform on a nil value".
		object o = null;
		try
		{
			// Uses ToObject rather than CheckObject, so a receiver of another type is not rejected
			// here. It fails at the cast instead, and since o is then non-null, the
			// InvalidCastException's own message is reported.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			EPlatform ret = obj.Platform;
			// The EPlatform value goes through ToLua.Push, while the bool and string getters below
			// call the LuaDLL push functions directly.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The ternary changes only the message text. Both branches raise a Lua error and
			// return whatever toluaL_exception returns.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Platform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the bool LogCombat and pushes it as a Lua boolean. Nil-receiver handling matches
	/// get_Platform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LogCombat(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool ret = obj.LogCombat;
			// lua_pushboolean gives Lua a real boolean, so false stays falsy in Lua conditions
			// instead of arriving as a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LogCombat on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as get_LogCombat, for LogBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LogBuff(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool ret = obj.LogBuff;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LogBuff on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as get_LogCombat, for RecordForBot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RecordForBot(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool ret = obj.RecordForBot;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RecordForBot on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as get_LogCombat, for RecordPackage.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RecordPackage(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool ret = obj.RecordPackage;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RecordPackage on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as get_LogCombat, for CheckUpdate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CheckUpdate(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool ret = obj.CheckUpdate;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CheckUpdate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as get_LogCombat, for ShowTestServer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ShowTestServer(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool ret = obj.ShowTestServer;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShowTestServer on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the LuaScriptMgr with ToLua.PushObject, the general object push, rather than a typed
	/// Push overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_ScriptMgr(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			LuaScriptMgr ret = obj.m_ScriptMgr;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_ScriptMgr on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns Version as a Lua string. Lua keeps its own copy of pushed string text, so a later
	/// change to the C# field does not alter a string that Lua already holds.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Version(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string ret = obj.Version;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Version on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String getter for DeviceInfo, the same shape as get_Version.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DeviceInfo(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string ret = obj.DeviceInfo;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DeviceInfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String getter for OPInfo, the same shape as get_Version.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OPInfo(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string ret = obj.OPInfo;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OPInfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String getter for UniqueInfo, the same shape as get_Version.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UniqueInfo(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string ret = obj.UniqueInfo;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UniqueInfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the GameObject field and pushes it with the ToLua.Push overload that the compiler
	/// selects for UnityEngine.GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mLogoObj(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			UnityEngine.GameObject ret = obj.mLogoObj;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLogoObj on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as get_mLogoObj, for mCheckObj.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mCheckObj(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			UnityEngine.GameObject ret = obj.mCheckObj;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mCheckObj on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the isEditor bool. set_isEditor is also registered, so Lua can overwrite this value as
	/// well as read it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isEditor(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool ret = obj.isEditor;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isEditor on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// BackgroundTimeLimit is static, so the callback never reads index 1. It returns the same
	/// value whichever GameManager, or none, Lua indexes. With no receiver there is no nil case,
	/// and the catch passes the plain exception message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BackgroundTimeLimit(System.IntPtr L)
	{
		try
		{
			// lua_pushnumber takes a double, so the float is widened without losing any of its
			// value.
			LuaInterface.LuaDLL.lua_pushnumber(L, PelnoLor.GameManager.BackgroundTimeLimit);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// StartBackgroundTime is per instance, unlike BackgroundTimeLimit, so this getter reads the
	/// receiver and keeps the nil-index message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StartBackgroundTime(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			// Widening keeps the float's exact binary value. For example, a stored 0.1f reads in
			// Lua as 0.100000001490116, not 0.1.
			float ret = obj.StartBackgroundTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartBackgroundTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String getter for CurVersionType.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CurVersionType(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string ret = obj.CurVersionType;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurVersionType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String getter for DeafaultVersionType.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DeafaultVersionType(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string ret = obj.DeafaultVersionType;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DeafaultVersionType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String getter for CurPackageName.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CurPackageName(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string ret = obj.CurPackageName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurPackageName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// curBrightnessValue is static like BackgroundTimeLimit, so no receiver is consulted and any
	/// GameManager reference yields the same number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_curBrightnessValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushnumber(L, PelnoLor.GameManager.curBrightnessValue);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// localBrightnessValue is a separate static field from curBrightnessValue. Setting one from
	/// Lua leaves the other unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_localBrightnessValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushnumber(L, PelnoLor.GameManager.localBrightnessValue);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the lowercase string property platform, not the EPlatform-typed Platform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_platform(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string ret = obj.platform;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index platform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Bool getter for IsEnableGC, the same shape as get_LogCombat.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsEnableGC(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool ret = obj.IsEnableGC;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsEnableGC on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Bool getter for LuaFuncProfilerEnabled, the same shape as get_LogCombat.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LuaFuncProfilerEnabled(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool ret = obj.LuaFuncProfilerEnabled;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LuaFuncProfilerEnabled on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the static Instance each time Lua accesses it and pushes whatever it holds at that
	/// moment. The wrapper keeps no copy, so a change to Instance on the C# side shows up on the
	/// next Lua read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, PelnoLor.GameManager.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Each instance setter reads the receiver at index 1 and the new value at index 2, then
	/// returns 0 because nothing is pushed. Any exception thrown while o is still null, including
	/// one raised while checking the value, is reported with the nil-index message rather than its
	/// own text.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Platform(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			// CheckObject confirms that index 2 holds an EPlatform before the cast. A number or
			// string from Lua is rejected here instead of being converted.
			EPlatform arg0 = (EPlatform)LuaInterface.ToLua.CheckObject(L, 2, typeof(EPlatform));
			obj.Platform = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Platform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Bool setter for LogCombat: it takes the receiver at index 1 and checks that index 2 holds a
	/// boolean before assigning it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LogCombat(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.LogCombat = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LogCombat on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as set_LogCombat, for LogBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LogBuff(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.LogBuff = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LogBuff on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as set_LogCombat, for RecordForBot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RecordForBot(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.RecordForBot = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RecordForBot on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as set_LogCombat, for RecordPackage.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RecordPackage(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.RecordPackage = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RecordPackage on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as set_LogCombat, for CheckUpdate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CheckUpdate(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.CheckUpdate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CheckUpdate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as set_LogCombat, for ShowTestServer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ShowTestServer(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.ShowTestServer = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShowTestServer on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The value at index 2 must pass CheckObject as a LuaScriptMgr before it replaces the
	/// receiver's m_ScriptMgr.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_ScriptMgr(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			LuaScriptMgr arg0 = (LuaScriptMgr)LuaInterface.ToLua.CheckObject(L, 2, typeof(LuaScriptMgr));
			obj.m_ScriptMgr = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_ScriptMgr on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// CheckString requires a string at index 2 before Version is overwritten. A failed check
	/// leaves the old value in place, because the assignment never runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Version(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Version = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Version on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String setter for DeviceInfo, the same shape as set_Version.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_DeviceInfo(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.DeviceInfo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DeviceInfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String setter for OPInfo, the same shape as set_Version.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OPInfo(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.OPInfo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OPInfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String setter for UniqueInfo, the same shape as set_Version.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UniqueInfo(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.UniqueInfo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UniqueInfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Uses CheckUnityObject, the Unity-object variant, rather than the CheckObject used for plain
	/// classes, to validate the GameObject at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mLogoObj(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.mLogoObj = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLogoObj on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same shape as set_mLogoObj, for mCheckObj.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mCheckObj(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.mCheckObj = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mCheckObj on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Bool setter for isEditor, the same shape as set_LogCombat.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isEditor(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isEditor = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isEditor on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Static setter: the value is still read from index 2, and index 1 is left unread. The catch
	/// therefore has no nil-receiver case and passes the plain exception message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_BackgroundTimeLimit(System.IntPtr L)
	{
		try
		{
			// luaL_checknumber returns a double, and the cast to float narrows it. For example,
			// assigning 0.1 from Lua stores 0.1f, which reads back through the getter as
			// 0.100000001490116.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			PelnoLor.GameManager.BackgroundTimeLimit = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Per-instance float setter. The same double-to-float narrowing as BackgroundTimeLimit applies
	/// to the value at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_StartBackgroundTime(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.StartBackgroundTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartBackgroundTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String setter for CurVersionType, the same shape as set_Version.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CurVersionType(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.CurVersionType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurVersionType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String setter for DeafaultVersionType. Lua reaches it only through the key spelled exactly
	/// that way.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_DeafaultVersionType(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.DeafaultVersionType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DeafaultVersionType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String setter for CurPackageName, the same shape as set_Version.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CurPackageName(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.CurPackageName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurPackageName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Static float setter for curBrightnessValue. It ignores index 1 and narrows the index-2
	/// number to float, as set_BackgroundTimeLimit does.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_curBrightnessValue(System.IntPtr L)
	{
		try
		{
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			PelnoLor.GameManager.curBrightnessValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static float setter for localBrightnessValue. It writes only this field and leaves
	/// curBrightnessValue unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_localBrightnessValue(System.IntPtr L)
	{
		try
		{
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			PelnoLor.GameManager.localBrightnessValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter for the lowercase string property platform. Assigning an EPlatform value here fails
	/// CheckString, because that type belongs to "Platform".
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_platform(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.platform = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index platform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Bool setter for IsEnableGC, the same shape as set_LogCombat.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsEnableGC(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsEnableGC = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsEnableGC on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Bool setter for LuaFuncProfilerEnabled, the same shape as set_LogCombat.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LuaFuncProfilerEnabled(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelnoLor.GameManager obj = (PelnoLor.GameManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.LuaFuncProfilerEnabled = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LuaFuncProfilerEnabled on a nil value" : e.Message);
		}
	}
}
