/// <summary>
/// Exposes ChatSDK.Message to Lua through ToLua. Register opens a Lua class for the type with
/// System.Object as its base. It binds a parameterless constructor, a type query and __tostring,
/// and pairs a getter with a setter for each of msgID, message and speechData. Every property
/// callback reads the Message from stack slot 1, and setters read the new value from slot 2.
/// Exceptions inside callbacks are turned into Lua errors instead of escaping to the native caller.
/// </summary>
public class ChatSDK_MessageWrap
{
	/// <summary>
	/// Each delegate is built on the first Register call and reused by later calls, so the same
	/// instance stays referenced while Lua may call it.
	/// </summary>
	static LuaInterface.LuaCSFunction newFunction;
	static LuaInterface.LuaCSFunction getClassTypeFunction;
	static LuaInterface.LuaCSFunction toStringFunction;
	static LuaInterface.LuaCSFunction getMsgIDFunction;
	static LuaInterface.LuaCSFunction setMsgIDFunction;
	static LuaInterface.LuaCSFunction getMessageFunction;
	static LuaInterface.LuaCSFunction setMessageFunction;
	static LuaInterface.LuaCSFunction getSpeechDataFunction;
	static LuaInterface.LuaCSFunction setSpeechDataFunction;

	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass must bracket the registrations, because every RegFunction and
		// RegVar between them attaches to this class table.
		L.BeginClass(typeof(ChatSDK.Message), typeof(System.Object));

		if (newFunction == null)
		{
			newFunction = new LuaInterface.LuaCSFunction(_CreateChatSDK_Message);
		}
		L.RegFunction("New", newFunction);

		if (getClassTypeFunction == null)
		{
			getClassTypeFunction = new LuaInterface.LuaCSFunction(GetClassType);
		}
		L.RegFunction("GetClassType", getClassTypeFunction);

		if (toStringFunction == null)
		{
			toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString);
		}
		L.RegFunction("__tostring", toStringFunction);

		if (getMsgIDFunction == null)
		{
			getMsgIDFunction = new LuaInterface.LuaCSFunction(get_msgID);
		}
		if (setMsgIDFunction == null)
		{
			setMsgIDFunction = new LuaInterface.LuaCSFunction(set_msgID);
		}
		// RegVar maps a Lua field name to a getter and setter pair, so reading obj.msgID calls
		// get_msgID and assigning it calls set_msgID.
		L.RegVar("msgID", getMsgIDFunction, setMsgIDFunction);

		if (getMessageFunction == null)
		{
			getMessageFunction = new LuaInterface.LuaCSFunction(get_message);
		}
		if (setMessageFunction == null)
		{
			setMessageFunction = new LuaInterface.LuaCSFunction(set_message);
		}
		L.RegVar("message", getMessageFunction, setMessageFunction);

		if (getSpeechDataFunction == null)
		{
			getSpeechDataFunction = new LuaInterface.LuaCSFunction(get_speechData);
		}
		if (setSpeechDataFunction == null)
		{
			setSpeechDataFunction = new LuaInterface.LuaCSFunction(set_speechData);
		}
		L.RegVar("speechData", getSpeechDataFunction, setSpeechDataFunction);

		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a callback invoked from native Lua code, which AOT platforms need
	/// in order to call it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateChatSDK_Message(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only an empty argument list is accepted: Message.New() pushes one new instance and
			// returns 1 result, while Message.New(5) raises a Lua error naming the ctor.
			if (count == 0)
			{
				ChatSDK.Message obj = new ChatSDK.Message();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ChatSDK.Message.New");
			}
		}
		catch(System.Exception e)
		{
			// Any exception is converted into a Lua error, so none crosses back into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type, letting Lua scripts compare or inspect the bound type.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_msgID(System.IntPtr L)
	{
		// o is declared outside the try so the catch can check it. If it is still null, the error
		// reads as indexing a nil value; otherwise the exception's own message is used.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L,1);
			// If slot 1 holds some other type, this cast throws and the catch reports e.Message.
			ChatSDK.Message obj = (ChatSDK.Message)o;
			int ret = obj.msgID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			// The return value is the count of results left on the Lua stack.
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index msgID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_message(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L,1);
			ChatSDK.Message obj = (ChatSDK.Message)o;
			string ret = obj.message;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index message on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_speechData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L,1);
			ChatSDK.Message obj = (ChatSDK.Message)o;
			float[] ret = obj.speechData;
			// Casting to System.Array selects the array overload of Push.
			LuaInterface.ToLua.Push(L, (System.Array)ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index speechData on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_msgID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatSDK.Message obj = (ChatSDK.Message)o;
			// luaL_checknumber raises a Lua error for a non-number. The cast to int truncates, so
			// assigning 3.9 stores 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.msgID = arg0;
			// Setters push nothing, so they return 0 results.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index msgID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_message(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatSDK.Message obj = (ChatSDK.Message)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.message = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index message on a nil value" : e.Message);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_speechData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatSDK.Message obj = (ChatSDK.Message)o;
			// The Lua argument in slot 2 is checked and converted into a new float[] before it is
			// assigned.
			float[] arg0 = LuaInterface.ToLua.CheckNumberArray<float>(L, 2);
			obj.speechData = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index speechData on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The type is captured once for GetClassType.
	/// </summary>
	static System.Type classType = typeof(ChatSDK.Message);
}
