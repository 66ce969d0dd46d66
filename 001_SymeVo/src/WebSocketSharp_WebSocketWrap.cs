/// <summary>
/// Exposes WebSocketSharp.WebSocket to Lua scripts through the ToLua binding layer. Register
/// declares the class in a LuaState and attaches a static callback for the constructor, each
/// method, tostring, each property and each event. Every callback follows the Lua C-function
/// convention: it reads its arguments from the Lua stack behind the IntPtr, calls into the wrapped
/// WebSocket and returns how many results it pushed. Overloaded methods such as Close and SendAsync
/// choose a .NET overload by argument count and then by the first branch whose type check passes,
/// and raise a Lua error when none match. Property callbacks share a pattern that reports a nil
/// receiver as an "attempt to index" error. Event setters turn EventObject add or remove requests
/// into delegate subscription on the instance.
/// </summary>
public class WebSocketSharp_WebSocketWrap
{
	/// <summary>
	/// Cached callback delegates, one per registered name. Register creates each one only when its
	/// field is still null, so a second Register call hands the LuaState the same delegate
	/// instances as the first, and the static field keeps each one referenced for as long as the
	/// class is loaded.
	/// </summary>
	private static LuaInterface.LuaCSFunction closeFunc;
	private static LuaInterface.LuaCSFunction closeAsyncFunc;
	private static LuaInterface.LuaCSFunction connectFunc;
	private static LuaInterface.LuaCSFunction connectAsyncFunc;
	private static LuaInterface.LuaCSFunction pingFunc;
	private static LuaInterface.LuaCSFunction sendFunc;
	private static LuaInterface.LuaCSFunction sendAsyncFunc;
	private static LuaInterface.LuaCSFunction setCookieFunc;
	private static LuaInterface.LuaCSFunction setCredentialsFunc;
	private static LuaInterface.LuaCSFunction addHeadersFunc;
	private static LuaInterface.LuaCSFunction createFunc;
	private static LuaInterface.LuaCSFunction getClassTypeFunc;
	private static LuaInterface.LuaCSFunction toStringFunc;
	private static LuaInterface.LuaCSFunction getCompressionFunc;
	private static LuaInterface.LuaCSFunction setCompressionFunc;
	private static LuaInterface.LuaCSFunction getCookiesFunc;
	private static LuaInterface.LuaCSFunction getCredentialsFunc;
	private static LuaInterface.LuaCSFunction getExtensionsFunc;
	private static LuaInterface.LuaCSFunction getIsAliveFunc;
	private static LuaInterface.LuaCSFunction getIsSecureFunc;
	private static LuaInterface.LuaCSFunction getLogFunc;
	private static LuaInterface.LuaCSFunction getOriginFunc;
	private static LuaInterface.LuaCSFunction setOriginFunc;
	private static LuaInterface.LuaCSFunction getProtocolFunc;
	private static LuaInterface.LuaCSFunction getReadyStateFunc;
	private static LuaInterface.LuaCSFunction getServerCertificateValidationCallbackFunc;
	private static LuaInterface.LuaCSFunction setServerCertificateValidationCallbackFunc;
	private static LuaInterface.LuaCSFunction getUrlFunc;
	private static LuaInterface.LuaCSFunction getOnCloseFunc;
	private static LuaInterface.LuaCSFunction setOnCloseFunc;
	private static LuaInterface.LuaCSFunction getOnErrorFunc;
	private static LuaInterface.LuaCSFunction setOnErrorFunc;
	private static LuaInterface.LuaCSFunction getOnMessageFunc;
	private static LuaInterface.LuaCSFunction setOnMessageFunc;
	private static LuaInterface.LuaCSFunction getOnOpenFunc;
	private static LuaInterface.LuaCSFunction setOnOpenFunc;
	/// <summary>
	/// Held once and pushed by GetClassType, so Lua code can get the System.Type of the wrapped
	/// class without an instance.
	/// </summary>
	private static System.Type classType = typeof(WebSocketSharp.WebSocket);

	public static void Register(LuaInterface.LuaState L)
	{
		LuaInterface.LuaState luaState = L;
		// Opens the class description for WebSocket, with object as its base type. Every
		// RegFunction and RegVar call below attaches to this class only because it sits between
		// this call and EndClass, so new registrations must stay inside that span.
		luaState.BeginClass(typeof(WebSocketSharp.WebSocket), typeof(object), (System.Type)null);
		LuaInterface.LuaState luaState2 = luaState;
		string name = "Close";
		// Lazy initialisation: the method group is turned into a LuaCSFunction delegate only the
		// first time, and every later registration reuses the cached field.
		if (closeFunc == null)
		{
			closeFunc = Close;
		}
		luaState2.RegFunction(name, closeFunc);
		LuaInterface.LuaState luaState3 = luaState;
		string name2 = "CloseAsync";
		if (closeAsyncFunc == null)
		{
			closeAsyncFunc = CloseAsync;
		}
		luaState3.RegFunction(name2, closeAsyncFunc);
		LuaInterface.LuaState luaState4 = luaState;
		string name3 = "Connect";
		if (connectFunc == null)
		{
			connectFunc = Connect;
		}
		luaState4.RegFunction(name3, connectFunc);
		LuaInterface.LuaState luaState5 = luaState;
		string name4 = "ConnectAsync";
		if (connectAsyncFunc == null)
		{
			connectAsyncFunc = ConnectAsync;
		}
		luaState5.RegFunction(name4, connectAsyncFunc);
		LuaInterface.LuaState luaState6 = luaState;
		string name5 = "Ping";
		if (pingFunc == null)
		{
			pingFunc = Ping;
		}
		luaState6.RegFunction(name5, pingFunc);
		LuaInterface.LuaState luaState7 = luaState;
		string name6 = "Send";
		if (sendFunc == null)
		{
			sendFunc = Send;
		}
		luaState7.RegFunction(name6, sendFunc);
		LuaInterface.LuaState luaState8 = luaState;
		string name7 = "SendAsync";
		if (sendAsyncFunc == null)
		{
			sendAsyncFunc = SendAsync;
		}
		luaState8.RegFunction(name7, sendAsyncFunc);
		LuaInterface.LuaState luaState9 = luaState;
		string name8 = "SetCookie";
		if (setCookieFunc == null)
		{
			setCookieFunc = SetCookie;
		}
		luaState9.RegFunction(name8, setCookieFunc);
		LuaInterface.LuaState luaState10 = luaState;
		string name9 = "SetCredentials";
		if (setCredentialsFunc == null)
		{
			setCredentialsFunc = SetCredentials;
		}
		luaState10.RegFunction(name9, setCredentialsFunc);
		LuaInterface.LuaState luaState11 = luaState;
		string name10 = "AddHeaders";
		if (addHeadersFunc == null)
		{
			addHeadersFunc = AddHeaders;
		}
		luaState11.RegFunction(name10, addHeadersFunc);
		LuaInterface.LuaState luaState12 = luaState;
		// Lua scripts construct instances through the name New, which is routed to
		// _CreateWebSocketSharp_WebSocket rather than to a method with that name.
		string name11 = "New";
		if (createFunc == null)
		{
			createFunc = _CreateWebSocketSharp_WebSocket;
		}
		luaState12.RegFunction(name11, createFunc);
		LuaInterface.LuaState luaState13 = luaState;
		string name12 = "GetClassType";
		if (getClassTypeFunc == null)
		{
			getClassTypeFunc = GetClassType;
		}
		luaState13.RegFunction(name12, getClassTypeFunc);
		LuaInterface.LuaState luaState14 = luaState;
		// __tostring is the Lua metamethod that tostring() calls, so turning an instance into text
		// goes through ToLua's generic op_ToString instead of a callback in this class.
		string name13 = "__tostring";
		if (toStringFunc == null)
		{
			toStringFunc = LuaInterface.ToLua.op_ToString;
		}
		luaState14.RegFunction(name13, toStringFunc);
		LuaInterface.LuaState luaState15 = luaState;
		string name14 = "Compression";
		if (getCompressionFunc == null)
		{
			getCompressionFunc = get_Compression;
		}
		LuaInterface.LuaCSFunction get = getCompressionFunc;
		if (setCompressionFunc == null)
		{
			setCompressionFunc = set_Compression;
		}
		// Compression gets both a getter and a setter, so Lua can read it and assign it.
		// Assignments go through set_Compression.
		luaState15.RegVar(name14, get, setCompressionFunc);
		LuaInterface.LuaState luaState16 = luaState;
		string name15 = "Cookies";
		if (getCookiesFunc == null)
		{
			getCookiesFunc = get_Cookies;
		}
		// A null setter registers only a getter under this name. The same pattern applies to
		// Credentials, Extensions, IsAlive, IsSecure, Log, Protocol, ReadyState and Url.
		luaState16.RegVar(name15, getCookiesFunc, null);
		LuaInterface.LuaState luaState17 = luaState;
		string name16 = "Credentials";
		if (getCredentialsFunc == null)
		{
			getCredentialsFunc = get_Credentials;
		}
		luaState17.RegVar(name16, getCredentialsFunc, null);
		LuaInterface.LuaState luaState18 = luaState;
		string name17 = "Extensions";
		if (getExtensionsFunc == null)
		{
			getExtensionsFunc = get_Extensions;
		}
		luaState18.RegVar(name17, getExtensionsFunc, null);
		LuaInterface.LuaState luaState19 = luaState;
		string name18 = "IsAlive";
		if (getIsAliveFunc == null)
		{
			getIsAliveFunc = get_IsAlive;
		}
		luaState19.RegVar(name18, getIsAliveFunc, null);
		LuaInterface.LuaState luaState20 = luaState;
		string name19 = "IsSecure";
		if (getIsSecureFunc == null)
		{
			getIsSecureFunc = get_IsSecure;
		}
		luaState20.RegVar(name19, getIsSecureFunc, null);
		LuaInterface.LuaState luaState21 = luaState;
		string name20 = "Log";
		if (getLogFunc == null)
		{
			getLogFunc = get_Log;
		}
		luaState21.RegVar(name20, getLogFunc, null);
		LuaInterface.LuaState luaState22 = luaState;
		string name21 = "Origin";
		if (getOriginFunc == null)
		{
			getOriginFunc = get_Origin;
		}
		LuaInterface.LuaCSFunction get2 = getOriginFunc;
		if (setOriginFunc == null)
		{
			setOriginFunc = set_Origin;
		}
		luaState22.RegVar(name21, get2, setOriginFunc);
		LuaInterface.LuaState luaState23 = luaState;
		string name22 = "Protocol";
		if (getProtocolFunc == null)
		{
			getProtocolFunc = get_Protocol;
		}
		luaState23.RegVar(name22, getProtocolFunc, null);
		LuaInterface.LuaState luaState24 = luaState;
		string name23 = "ReadyState";
		if (getReadyStateFunc == null)
		{
			getReadyStateFunc = get_ReadyState;
		}
		luaState24.RegVar(name23, getReadyStateFunc, null);
		LuaInterface.LuaState luaState25 = luaState;
		string name24 = "ServerCertificateValidationCallback";
		if (getServerCertificateValidationCallbackFunc == null)
		{
			getServerCertificateValidationCallbackFunc = get_ServerCertificateValidationCallback;
		}
		LuaInterface.LuaCSFunction get3 = getServerCertificateValidationCallbackFunc;
		if (setServerCertificateValidationCallbackFunc == null)
		{
			setServerCertificateValidationCallbackFunc = set_ServerCertificateValidationCallback;
		}
		// The certificate validation callback is read-write. Its setter accepts either a Lua
		// function or an existing delegate object.
		luaState25.RegVar(name24, get3, setServerCertificateValidationCallbackFunc);
		LuaInterface.LuaState luaState26 = luaState;
		string name25 = "Url";
		if (getUrlFunc == null)
		{
			getUrlFunc = get_Url;
		}
		luaState26.RegVar(name25, getUrlFunc, null);
		LuaInterface.LuaState luaState27 = luaState;
		// Each event is registered as a variable with a getter and a setter. The getter yields an
		// EventObject naming the event, and the setter performs the actual subscribe or
		// unsubscribe.
		string name26 = "OnClose";
		if (getOnCloseFunc == null)
		{
			getOnCloseFunc = get_OnClose;
		}
		LuaInterface.LuaCSFunction get4 = getOnCloseFunc;
		if (setOnCloseFunc == null)
		{
			setOnCloseFunc = set_OnClose;
		}
		luaState27.RegVar(name26, get4, setOnCloseFunc);
		LuaInterface.LuaState luaState28 = luaState;
		string name27 = "OnError";
		if (getOnErrorFunc == null)
		{
			getOnErrorFunc = get_OnError;
		}
		LuaInterface.LuaCSFunction get5 = getOnErrorFunc;
		if (setOnErrorFunc == null)
		{
			setOnErrorFunc = set_OnError;
		}
		luaState28.RegVar(name27, get5, setOnErrorFunc);
		LuaInterface.LuaState luaState29 = luaState;
		string name28 = "OnMessage";
		if (getOnMessageFunc == null)
		{
			getOnMessageFunc = get_OnMessage;
		}
		LuaInterface.LuaCSFunction get6 = getOnMessageFunc;
		if (setOnMessageFunc == null)
		{
			setOnMessageFunc = set_OnMessage;
		}
		luaState29.RegVar(name28, get6, setOnMessageFunc);
		LuaInterface.LuaState luaState30 = luaState;
		string name29 = "OnOpen";
		if (getOnOpenFunc == null)
		{
			getOnOpenFunc = get_OnOpen;
		}
		LuaInterface.LuaCSFunction get7 = getOnOpenFunc;
		if (setOnOpenFunc == null)
		{
			setOnOpenFunc = set_OnOpen;
		}
		luaState30.RegVar(name29, get7, setOnOpenFunc);
		// Closes the class that BeginClass opened. Registrations placed after this line would not
		// attach to WebSocket.
		luaState.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateWebSocketSharp_WebSocket(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of arguments. Index 1 must be the URL, and indices 2
			// through num hold num - 1 optional protocol strings.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Worked case: New(url, "a", "b") gives num = 3, so the URL is checked at index 1 and
			// CheckParamsType checks 2 values starting at index 2. With only a URL, num is 1 and
			// the protocol count passed is 0.
			if (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string)) && LuaInterface.TypeChecker.CheckParamsType(L, typeof(string), 2, num - 1))
			{
				string url = LuaInterface.ToLua.CheckString(L, 1);
				string[] protocols = LuaInterface.ToLua.CheckParamsString(L, 2, num - 1);
				WebSocketSharp.WebSocket obj = new WebSocketSharp.WebSocket(url, protocols);
				// The new instance is pushed onto the Lua stack, and returning 1 tells Lua that
				// one result is waiting there.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			// Reached when the first argument is not a string or any trailing argument is not a
			// string. luaL_throw raises a Lua error carrying this message.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WebSocketSharp.WebSocket.New");
		}
		catch (System.Exception exception)
		{
			// Any .NET exception thrown while reading arguments or constructing the WebSocket is
			// converted by toluaL_exception into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Ignores its arguments and always pushes the cached Type, returning one result.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Close(System.IntPtr L)
	{
		try
		{
			// The count includes the instance itself, because a method call with colon syntax
			// passes self as argument 1. So ws:Close() gives num = 1, and ws:Close(code, reason)
			// gives num = 3.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket)))
			{
				WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				webSocket.Close();
				return 0;
			}
			// Branch order matters when num is 2. An argument that passes the CloseStatusCode
			// check goes to Close(CloseStatusCode) and never reaches the ushort branch below,
			// which handles only values that fail the enum check but pass as ushort.
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(WebSocketSharp.CloseStatusCode)))
			{
				WebSocketSharp.WebSocket webSocket2 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				WebSocketSharp.CloseStatusCode code = (WebSocketSharp.CloseStatusCode)LuaInterface.ToLua.ToObject(L, 2);
				webSocket2.Close(code);
				return 0;
			}
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(ushort)))
			{
				WebSocketSharp.WebSocket webSocket3 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				// The Lua number is read as a double and cast to ushort, so a fractional value is
				// truncated toward zero: 1000.9 becomes 1000.
				ushort code = (ushort)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				webSocket3.Close(code);
				return 0;
			}
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(WebSocketSharp.CloseStatusCode), typeof(string)))
			{
				WebSocketSharp.WebSocket webSocket4 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				WebSocketSharp.CloseStatusCode code2 = (WebSocketSharp.CloseStatusCode)LuaInterface.ToLua.ToObject(L, 2);
				// CheckTypes has already confirmed a string at index 3, so the unchecked ToString
				// read is enough here.
				string reason = LuaInterface.ToLua.ToString(L, 3);
				webSocket4.Close(code2, reason);
				return 0;
			}
			// Same two-way split as the two-argument case: a code that passes as CloseStatusCode
			// takes the branch above, and only the remaining numeric codes reach this ushort
			// branch.
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(ushort), typeof(string)))
			{
				WebSocketSharp.WebSocket webSocket5 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				ushort code3 = (ushort)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string reason2 = LuaInterface.ToLua.ToString(L, 3);
				webSocket5.Close(code3, reason2);
				return 0;
			}
			// No branch matched, for example a wrong count such as four arguments, or a second
			// argument that is neither an enum value nor a number. A Lua error is raised with the
			// method name.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WebSocketSharp.WebSocket.Close");
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CloseAsync(System.IntPtr L)
	{
		try
		{
			// Uses the same count-then-type dispatch as Close, branch for branch, but calls the
			// asynchronous overloads. Every branch returns 0, so Lua gets no result value back
			// from the call.
			int i = LuaInterface.LuaDLL.lua_gettop(L);
			if (i == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket)))
			{
				WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				webSocket.CloseAsync();
				return 0;
			}
			// The CloseStatusCode check comes before the ushort check, so an argument matching
			// both takes the enum overload.
			if (i == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(WebSocketSharp.CloseStatusCode)))
			{
				WebSocketSharp.WebSocket webSocket2 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				WebSocketSharp.CloseStatusCode code = (WebSocketSharp.CloseStatusCode)LuaInterface.ToLua.ToObject(L, 2);
				webSocket2.CloseAsync(code);
				return 0;
			}
			if (i == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(ushort)))
			{
				WebSocketSharp.WebSocket webSocket3 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				// The double from Lua is truncated to ushort, in the same way as in Close.
				ushort code = (ushort)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				webSocket3.CloseAsync(code);
				return 0;
			}
			if (i == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(WebSocketSharp.CloseStatusCode), typeof(string)))
			{
				WebSocketSharp.WebSocket obj = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				WebSocketSharp.CloseStatusCode code2 = (WebSocketSharp.CloseStatusCode)LuaInterface.ToLua.ToObject(L, 2);
				string reason = LuaInterface.ToLua.ToString(L, 3);
				obj.CloseAsync(code2, reason);
				return 0;
			}
			if (i == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(ushort), typeof(string)))
			{
				WebSocketSharp.WebSocket webSocket4 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				ushort code3 = (ushort)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string reason2 = LuaInterface.ToLua.ToString(L, 3);
				webSocket4.CloseAsync(code3, reason2);
				return 0;
			}
			// Raised when neither the count nor the argument types fit any CloseAsync overload.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WebSocketSharp.WebSocket.CloseAsync");
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Connect(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount demands exactly one argument, the instance. A call that passes extra
			// values fails here instead of silently ignoring them.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies the type and reports a mismatch as an error. That error is
			// turned into a Lua error by the catch below.
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.WebSocket));
			webSocket.Connect();
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ConnectAsync(System.IntPtr L)
	{
		try
		{
			// Same shape as Connect: exactly one argument, which must be the WebSocket instance.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.WebSocket));
			webSocket.ConnectAsync();
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Ping(System.IntPtr L)
	{
		try
		{
			// One argument pings with no payload, and two arguments send a string message with the
			// ping. Any other shape falls through to the error.
			int i = LuaInterface.LuaDLL.lua_gettop(L);
			if (i == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket)))
			{
				WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				bool flag = webSocket.Ping();
				// The boolean returned by Ping is pushed as a Lua boolean, giving the script one
				// result.
				LuaInterface.LuaDLL.lua_pushboolean(L, flag);
				return 1;
			}
			if (i == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(string)))
			{
				WebSocketSharp.WebSocket webSocket2 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				string message = LuaInterface.ToLua.ToString(L, 2);
				bool flag2 = webSocket2.Ping(message);
				// Same single boolean result as the no-message branch.
				LuaInterface.LuaDLL.lua_pushboolean(L, flag2);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WebSocketSharp.WebSocket.Ping");
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Send(System.IntPtr L)
	{
		try
		{
			// Every Send overload takes two arguments. The branches try string, then FileInfo,
			// then byte[], and the first type check that passes decides which overload runs.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(string)))
			{
				WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				string data = LuaInterface.ToLua.ToString(L, 2);
				webSocket.Send(data);
				return 0;
			}
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(System.IO.FileInfo)))
			{
				WebSocketSharp.WebSocket webSocket2 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				System.IO.FileInfo fileInfo = (System.IO.FileInfo)LuaInterface.ToLua.ToObject(L, 2);
				webSocket2.Send(fileInfo);
				return 0;
			}
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(byte[])))
			{
				WebSocketSharp.WebSocket webSocket3 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				// The byte[] branch reads its payload with CheckByteBuffer rather than ToObject,
				// unlike the FileInfo branch above.
				byte[] data2 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				webSocket3.Send(data2);
				return 0;
			}
			// Raised when the count is not 2 or the payload matches none of the three accepted
			// types.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WebSocketSharp.WebSocket.Send");
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendAsync(System.IntPtr L)
	{
		try
		{
			// Two arguments send a string or byte[] with no completion callback. Three arguments
			// add a callback, and four arguments send a Stream with a length and a callback.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(string)))
			{
				WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				string data = LuaInterface.ToLua.ToString(L, 2);
				webSocket.SendAsync(data);
				return 0;
			}
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(byte[])))
			{
				WebSocketSharp.WebSocket webSocket2 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				byte[] data2 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				webSocket2.SendAsync(data2);
				return 0;
			}
			// With three arguments, five branches are tried in this fixed order: string+Action,
			// byte[]+Action, byte[]+Action<bool>, FileInfo+Action<bool>, string+Action<bool>. When
			// a callback argument would pass more than one check, the earlier branch wins.
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(string), typeof(System.Action)))
			{
				WebSocketSharp.WebSocket webSocket3 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				string data3 = LuaInterface.ToLua.ToString(L, 2);
				System.Action var = null;
				// The callback may be a Lua function or an existing delegate object. Only a Lua
				// function is wrapped by DelegateFactory; any other value is taken through
				// ToObject and cast to Action.
				LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 3);
				if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					var = (System.Action)LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
					// DelegateFactory builds an Action that invokes the Lua function. The as-cast
					// yields null if the factory returns some other delegate type.
					var = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
				}
				webSocket3.SendAsync(data3, var);
				return 0;
			}
			// Same as the string branch above, but the payload is read with CheckByteBuffer.
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(byte[]), typeof(System.Action)))
			{
				WebSocketSharp.WebSocket webSocket4 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				byte[] data4 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				System.Action var2 = null;
				LuaInterface.LuaTypes luaTypes2 = LuaInterface.LuaDLL.lua_type(L, 3);
				if (luaTypes2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					var2 = (System.Action)LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					LuaInterface.LuaFunction func2 = LuaInterface.ToLua.ToLuaFunction(L, 3);
					var2 = DelegateFactory.CreateDelegate(typeof(System.Action), func2) as System.Action;
				}
				webSocket4.SendAsync(data4, var2);
				return 0;
			}
			// The callback here is Action<bool>, so a Lua function is wrapped as a delegate that
			// receives one boolean argument.
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(byte[]), typeof(System.Action<bool>)))
			{
				WebSocketSharp.WebSocket webSocket5 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				byte[] data5 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				System.Action<bool> var3 = null;
				LuaInterface.LuaTypes luaTypes3 = LuaInterface.LuaDLL.lua_type(L, 3);
				if (luaTypes3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					var3 = (System.Action<bool>)LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					LuaInterface.LuaFunction func3 = LuaInterface.ToLua.ToLuaFunction(L, 3);
					var3 = DelegateFactory.CreateDelegate(typeof(System.Action<bool>), func3) as System.Action<bool>;
				}
				webSocket5.SendAsync(data5, var3);
				return 0;
			}
			// A FileInfo payload is accepted only together with an Action<bool> callback in this
			// three-argument form.
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(System.IO.FileInfo), typeof(System.Action<bool>)))
			{
				WebSocketSharp.WebSocket webSocket6 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				System.IO.FileInfo fileInfo = (System.IO.FileInfo)LuaInterface.ToLua.ToObject(L, 2);
				System.Action<bool> var4 = null;
				LuaInterface.LuaTypes luaTypes4 = LuaInterface.LuaDLL.lua_type(L, 3);
				if (luaTypes4 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					var4 = (System.Action<bool>)LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					LuaInterface.LuaFunction func4 = LuaInterface.ToLua.ToLuaFunction(L, 3);
					var4 = DelegateFactory.CreateDelegate(typeof(System.Action<bool>), func4) as System.Action<bool>;
				}
				webSocket6.SendAsync(fileInfo, var4);
				return 0;
			}
			// This string+Action<bool> branch is checked last among the three-argument forms, so
			// it runs only when the string+Action branch did not match.
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(string), typeof(System.Action<bool>)))
			{
				WebSocketSharp.WebSocket webSocket7 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				string data6 = LuaInterface.ToLua.ToString(L, 2);
				System.Action<bool> var5 = null;
				LuaInterface.LuaTypes luaTypes5 = LuaInterface.LuaDLL.lua_type(L, 3);
				if (luaTypes5 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					var5 = (System.Action<bool>)LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					LuaInterface.LuaFunction func5 = LuaInterface.ToLua.ToLuaFunction(L, 3);
					var5 = DelegateFactory.CreateDelegate(typeof(System.Action<bool>), func5) as System.Action<bool>;
				}
				webSocket7.SendAsync(data6, var5);
				return 0;
			}
			// The four-argument form reads a Stream at index 2, a length at index 3 and the
			// callback at index 4.
			if (num == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.WebSocket), typeof(System.IO.Stream), typeof(int), typeof(System.Action<bool>)))
			{
				WebSocketSharp.WebSocket webSocket8 = (WebSocketSharp.WebSocket)LuaInterface.ToLua.ToObject(L, 1);
				System.IO.Stream stream = (System.IO.Stream)LuaInterface.ToLua.ToObject(L, 2);
				// The length arrives as a Lua double and is truncated toward zero: 4096.7 becomes
				// 4096.
				int length = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Action<bool> var6 = null;
				// The callback is at index 4 in this form, so the Lua-function test and the
				// conversion both read index 4 instead of 3.
				LuaInterface.LuaTypes luaTypes6 = LuaInterface.LuaDLL.lua_type(L, 4);
				if (luaTypes6 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					var6 = (System.Action<bool>)LuaInterface.ToLua.ToObject(L, 4);
				}
				else
				{
					LuaInterface.LuaFunction func6 = LuaInterface.ToLua.ToLuaFunction(L, 4);
					var6 = DelegateFactory.CreateDelegate(typeof(System.Action<bool>), func6) as System.Action<bool>;
				}
				webSocket8.SendAsync(stream, length, var6);
				return 0;
			}
			// Raised when no SendAsync overload fits the argument count and types.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WebSocketSharp.WebSocket.SendAsync");
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCookie(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments are required, the instance and a Cookie. Each is type-checked
			// by CheckObject before SetCookie runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.WebSocket));
			WebSocketSharp.Net.Cookie cookie = (WebSocketSharp.Net.Cookie)LuaInterface.ToLua.CheckObject(L, 2, typeof(WebSocketSharp.Net.Cookie));
			webSocket.SetCookie(cookie);
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCredentials(System.IntPtr L)
	{
		try
		{
			// Exactly four arguments are required: the instance, username, password and a boolean
			// preAuth flag.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.WebSocket));
			string username = LuaInterface.ToLua.CheckString(L, 2);
			string password = LuaInterface.ToLua.CheckString(L, 3);
			// luaL_checkboolean reads argument 4 as a boolean and checks it, so omitting the flag
			// fails at the argument-count check above.
			bool preAuth = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			webSocket.SetCredentials(username, password, preAuth);
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddHeaders(System.IntPtr L)
	{
		try
		{
			// Exactly three arguments are required: the instance, a header name and a header
			// value, both checked as strings.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.WebSocket));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			string value = LuaInterface.ToLua.CheckString(L, 3);
			webSocket.AddHeaders(name, value);
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Compression(System.IntPtr L)
	{
		// obj is declared outside the try block so the catch can tell whether the receiver was nil
		// or the failure happened later.
		object obj = null;
		try
		{
			// ToObject does not type-check, so a value of the wrong type fails at the cast on the
			// next line, not here.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			WebSocketSharp.CompressionMethod compression = webSocket.Compression;
			// The enum is boxed as System.Enum so the Enum overload of Push is chosen.
			LuaInterface.ToLua.Push(L, (System.Enum)compression);
			return 1;
		}
		catch (System.Exception exception)
		{
			// Trace: ws.Compression on a nil receiver leaves obj null, the property access throws,
			// and the message becomes "attempt to index Compression on a nil value". For a
			// non-WebSocket receiver, obj is non-null, the cast throws, and the exception's own
			// message is used instead.
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index Compression on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Cookies(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			// The cookie sequence is pushed as one object reference, and a Lua script reaches its
			// items through that object.
			System.Collections.Generic.IEnumerable<WebSocketSharp.Net.Cookie> cookies = webSocket.Cookies;
			LuaInterface.ToLua.PushObject(L, cookies);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index Cookies on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Credentials(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			// Credentials is pushed as an object, and the same nil-receiver handling applies in
			// the catch.
			WebSocketSharp.Net.NetworkCredential credentials = webSocket.Credentials;
			LuaInterface.ToLua.PushObject(L, credentials);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index Credentials on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Extensions(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			string extensions = webSocket.Extensions;
			// Extensions is a string, so it is pushed as a Lua string rather than as an object
			// reference.
			LuaInterface.LuaDLL.lua_pushstring(L, extensions);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index Extensions on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsAlive(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			bool isAlive = webSocket.IsAlive;
			// The boolean is pushed as a Lua boolean. A nil receiver produces the "attempt to
			// index IsAlive" message in the catch.
			LuaInterface.LuaDLL.lua_pushboolean(L, isAlive);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index IsAlive on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsSecure(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			bool isSecure = webSocket.IsSecure;
			// The same pattern as IsAlive: one Lua boolean pushed, and a nil receiver reported by
			// property name.
			LuaInterface.LuaDLL.lua_pushboolean(L, isSecure);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index IsSecure on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Log(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			WebSocketSharp.Logger log = webSocket.Log;
			// The Logger is pushed as an object reference.
			LuaInterface.ToLua.PushObject(L, log);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index Log on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Origin(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			string origin = webSocket.Origin;
			// Origin is returned as a Lua string. The matching setter, set_Origin, requires a
			// string argument.
			LuaInterface.LuaDLL.lua_pushstring(L, origin);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index Origin on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Protocol(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			string protocol = webSocket.Protocol;
			// Protocol is pushed as a Lua string. The property is registered read-only.
			LuaInterface.LuaDLL.lua_pushstring(L, protocol);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index Protocol on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ReadyState(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			WebSocketSharp.WebSocketState readyState = webSocket.ReadyState;
			// ReadyState is boxed as System.Enum, like Compression, so Lua receives an enum value.
			LuaInterface.ToLua.Push(L, (System.Enum)readyState);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index ReadyState on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ServerCertificateValidationCallback(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			System.Net.Security.RemoteCertificateValidationCallback serverCertificateValidationCallback = webSocket.ServerCertificateValidationCallback;
			// The callback is pushed through the Delegate overload of Push. The value read back
			// may be one that set_ServerCertificateValidationCallback built from a Lua function.
			LuaInterface.ToLua.Push(L, (System.Delegate)serverCertificateValidationCallback);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index ServerCertificateValidationCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Url(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			System.Uri url = webSocket.Url;
			// The Uri is pushed as an object reference, not as a string.
			LuaInterface.ToLua.PushObject(L, url);
			return 1;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index Url on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnClose(System.IntPtr L)
	{
		// Reads no instance and ignores its arguments. It always pushes a new EventObject named
		// after the event, and the setter below acts on that event.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("WebSocketSharp.WebSocket.OnClose"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnError(System.IntPtr L)
	{
		// Same as get_OnClose, but for OnError.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("WebSocketSharp.WebSocket.OnError"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnMessage(System.IntPtr L)
	{
		// Same as get_OnClose, but for OnMessage.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("WebSocketSharp.WebSocket.OnMessage"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnOpen(System.IntPtr L)
	{
		// Same as get_OnClose, but for OnOpen.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("WebSocketSharp.WebSocket.OnOpen"));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Compression(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			// Unlike the receiver, the new value is type-checked with CheckObject, so a value that
			// is not a CompressionMethod raises an error before any assignment takes place.
			WebSocketSharp.CompressionMethod arg = (WebSocketSharp.CompressionMethod)LuaInterface.ToLua.CheckObject(L, 2, typeof(WebSocketSharp.CompressionMethod));
			webSocket.Compression = arg;
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index Compression on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Origin(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			// CheckString rejects a non-string value before the property is assigned.
			string origin = LuaInterface.ToLua.CheckString(L, 2);
			webSocket.Origin = origin;
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index Origin on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ServerCertificateValidationCallback(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			WebSocketSharp.WebSocket webSocket = (WebSocketSharp.WebSocket)obj;
			System.Net.Security.RemoteCertificateValidationCallback var = null;
			// A Lua function is wrapped by DelegateFactory into a
			// RemoteCertificateValidationCallback. Any other value must pass CheckObject as that
			// delegate type.
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				var = (System.Net.Security.RemoteCertificateValidationCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.Security.RemoteCertificateValidationCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				var = (DelegateFactory.CreateDelegate(typeof(System.Net.Security.RemoteCertificateValidationCallback), func) as System.Net.Security.RemoteCertificateValidationCallback);
			}
			// The delegate is assigned to the WebSocket instance, replacing any callback set
			// earlier.
			webSocket.ServerCertificateValidationCallback = var;
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception, (obj != null) ? exception.Message : "attempt to index ServerCertificateValidationCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnClose(System.IntPtr L)
	{
		try
		{
			// Unlike the property setters, the receiver is checked with CheckObject, so a nil or
			// wrongly typed instance fails with a type error rather than an "attempt to index"
			// message.
			WebSocketSharp.WebSocket obj = (WebSocketSharp.WebSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.WebSocket));
			LuaInterface.EventObject eventObject = null;
			// Only userdata can be an EventObject. Any other value, such as a bare function
			// assigned directly, takes the error branch.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'WebSocketSharp.WebSocket.OnClose' can only appear on the left hand side of += or -= when used outside of the type 'WebSocketSharp.WebSocket'");
			}
			// An EventObject carries the requested operation, Add or Sub, together with the Lua
			// function. If the op is neither, nothing is changed and 0 is returned.
			if (eventObject.op == LuaInterface.EventOp.Add)
			{
				// Add wraps the Lua function in a new delegate and subscribes it. Adding the same
				// function twice creates two separate subscriptions.
				System.EventHandler<WebSocketSharp.CloseEventArgs> value = (System.EventHandler<WebSocketSharp.CloseEventArgs>)DelegateFactory.CreateDelegate(typeof(System.EventHandler<WebSocketSharp.CloseEventArgs>), eventObject.func);
				obj.OnClose += value;
			}
			else if (eventObject.op == LuaInterface.EventOp.Sub)
			{
				// Removal needs the current combined handler, so it is read from the instance by
				// event name.
				System.EventHandler<WebSocketSharp.CloseEventArgs> eventHandler = (System.EventHandler<WebSocketSharp.CloseEventArgs>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(WebSocketSharp.WebSocket), "OnClose");
				System.Delegate[] invocationList = eventHandler.GetInvocationList();
				LuaInterface.LuaState luaState = LuaInterface.LuaState.Get(L);
				// The invocation list is walked in subscription order to find a delegate whose
				// target is a LuaDelegate holding the same function.
				for (int i = 0; i < invocationList.Length; i++)
				{
					eventHandler = (System.EventHandler<WebSocketSharp.CloseEventArgs>)invocationList[i];
					LuaInterface.LuaDelegate luaDelegate = eventHandler.Target as LuaInterface.LuaDelegate;
					// Only the first match is removed, because the loop breaks after it. A
					// function subscribed twice therefore needs two -= operations.
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						obj.OnClose -= eventHandler;
						// The removed delegate's function is handed to DelayDispose rather than
						// disposed at once.
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				// The function carried by the EventObject is disposed whether or not a matching
				// subscription was found.
				eventObject.func.Dispose();
			}
			// An event assignment produces no Lua result.
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnError(System.IntPtr L)
	{
		try
		{
			// Same add and remove protocol as set_OnClose, but the delegate type is
			// EventHandler<ErrorEventArgs>.
			WebSocketSharp.WebSocket obj = (WebSocketSharp.WebSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.WebSocket));
			LuaInterface.EventObject eventObject = null;
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'WebSocketSharp.WebSocket.OnError' can only appear on the left hand side of += or -= when used outside of the type 'WebSocketSharp.WebSocket'");
			}
			if (eventObject.op == LuaInterface.EventOp.Add)
			{
				// Each Add creates a new wrapping delegate, so duplicate adds give duplicate
				// subscriptions.
				System.EventHandler<WebSocketSharp.ErrorEventArgs> value = (System.EventHandler<WebSocketSharp.ErrorEventArgs>)DelegateFactory.CreateDelegate(typeof(System.EventHandler<WebSocketSharp.ErrorEventArgs>), eventObject.func);
				obj.OnError += value;
			}
			else if (eventObject.op == LuaInterface.EventOp.Sub)
			{
				System.EventHandler<WebSocketSharp.ErrorEventArgs> eventHandler = (System.EventHandler<WebSocketSharp.ErrorEventArgs>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(WebSocketSharp.WebSocket), "OnError");
				System.Delegate[] invocationList = eventHandler.GetInvocationList();
				LuaInterface.LuaState luaState = LuaInterface.LuaState.Get(L);
				// The first LuaDelegate whose function matches is unsubscribed and delay-disposed,
				// and the search stops there.
				for (int i = 0; i < invocationList.Length; i++)
				{
					eventHandler = (System.EventHandler<WebSocketSharp.ErrorEventArgs>)invocationList[i];
					LuaInterface.LuaDelegate luaDelegate = eventHandler.Target as LuaInterface.LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						obj.OnError -= eventHandler;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				// The EventObject's function is disposed after the search, even when nothing
				// matched.
				eventObject.func.Dispose();
			}
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnMessage(System.IntPtr L)
	{
		try
		{
			// Same protocol again, with EventHandler<MessageEventArgs> as the delegate type.
			WebSocketSharp.WebSocket obj = (WebSocketSharp.WebSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.WebSocket));
			LuaInterface.EventObject eventObject = null;
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'WebSocketSharp.WebSocket.OnMessage' can only appear on the left hand side of += or -= when used outside of the type 'WebSocketSharp.WebSocket'");
			}
			if (eventObject.op == LuaInterface.EventOp.Add)
			{
				// Wraps the Lua function so that it receives the sender and MessageEventArgs when
				// a message event is raised.
				System.EventHandler<WebSocketSharp.MessageEventArgs> value = (System.EventHandler<WebSocketSharp.MessageEventArgs>)DelegateFactory.CreateDelegate(typeof(System.EventHandler<WebSocketSharp.MessageEventArgs>), eventObject.func);
				obj.OnMessage += value;
			}
			else if (eventObject.op == LuaInterface.EventOp.Sub)
			{
				System.EventHandler<WebSocketSharp.MessageEventArgs> eventHandler = (System.EventHandler<WebSocketSharp.MessageEventArgs>)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(WebSocketSharp.WebSocket), "OnMessage");
				System.Delegate[] invocationList = eventHandler.GetInvocationList();
				LuaInterface.LuaState luaState = LuaInterface.LuaState.Get(L);
				// Only the first matching subscription is removed per -= operation.
				for (int i = 0; i < invocationList.Length; i++)
				{
					eventHandler = (System.EventHandler<WebSocketSharp.MessageEventArgs>)invocationList[i];
					LuaInterface.LuaDelegate luaDelegate = eventHandler.Target as LuaInterface.LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						obj.OnMessage -= eventHandler;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				// The EventObject's function is disposed after the search, whether or not a match
				// was found.
				eventObject.func.Dispose();
			}
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnOpen(System.IntPtr L)
	{
		try
		{
			// OnOpen follows the same protocol, but uses the non-generic System.EventHandler.
			WebSocketSharp.WebSocket obj = (WebSocketSharp.WebSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.WebSocket));
			LuaInterface.EventObject eventObject = null;
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'WebSocketSharp.WebSocket.OnOpen' can only appear on the left hand side of += or -= when used outside of the type 'WebSocketSharp.WebSocket'");
			}
			if (eventObject.op == LuaInterface.EventOp.Add)
			{
				// The Lua function is wrapped as a plain EventHandler, which carries EventArgs
				// rather than a WebSocketSharp argument type.
				System.EventHandler value = (System.EventHandler)DelegateFactory.CreateDelegate(typeof(System.EventHandler), eventObject.func);
				obj.OnOpen += value;
			}
			else if (eventObject.op == LuaInterface.EventOp.Sub)
			{
				System.EventHandler eventHandler = (System.EventHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(WebSocketSharp.WebSocket), "OnOpen");
				System.Delegate[] invocationList = eventHandler.GetInvocationList();
				LuaInterface.LuaState luaState = LuaInterface.LuaState.Get(L);
				// The invocation list is searched for the first LuaDelegate holding the same
				// function, which is then unsubscribed and delay-disposed.
				for (int i = 0; i < invocationList.Length; i++)
				{
					eventHandler = (System.EventHandler)invocationList[i];
					LuaInterface.LuaDelegate luaDelegate = eventHandler.Target as LuaInterface.LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						obj.OnOpen -= eventHandler;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				// The EventObject's function is disposed at the end of every Sub request.
				eventObject.func.Dispose();
			}
			return 0;
		}
		catch (System.Exception exception)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, exception);
		}
	}
}
