/*
 * Exposes the ShareContent type to Lua through ToLua: Register opens a Lua class for it and binds
 * each Lua-visible name to one static callback defined here. Each callback follows the Lua
 * C-function contract. It reads its arguments from the Lua stack behind the handle l, with index 1
 * holding the target object for instance calls, and forwards them to the matching ShareContent
 * method. It then returns how many values it pushed back. Setters push nothing and return 0, while
 * New, GetClassType and the two getters push one value. C# exceptions raised during checking or
 * the forwarded call are caught and turned into Lua errors by LuaDLL.toluaL_exception.
 */
using System;
using LuaInterface;

public class cn_sharesdk_unity3d_ShareContentWrap
{
	/// <summary>
	/// Until this runs on the given LuaState, Lua code can reach none of the names bound below.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table for ShareContent with System.Object as its base type; every
		// RegFunction call has to sit between this and EndClass so the names land in this class.
		L.BeginClass(typeof(cn.sharesdk.unity3d.ShareContent), typeof(System.Object), null);
		// Lua names match the C# method names one to one, so a Lua call such as
		// content:SetTitle("x") reaches the SetTitle callback with content at stack index 1 and
		// "x" at index 2.
		L.RegFunction("SetHidePlatforms", SetHidePlatforms);
		L.RegFunction("SetTitle", SetTitle);
		L.RegFunction("SetText", SetText);
		L.RegFunction("SetUrl", SetUrl);
		L.RegFunction("SetImagePath", SetImagePath);
		L.RegFunction("SetImageUrl", SetImageUrl);
		L.RegFunction("SetImageArray", SetImageArray);
		L.RegFunction("SetShareType", SetShareType);
		L.RegFunction("SetTitleUrl", SetTitleUrl);
		L.RegFunction("SetComment", SetComment);
		L.RegFunction("SetSite", SetSite);
		L.RegFunction("SetSiteUrl", SetSiteUrl);
		L.RegFunction("SetAddress", SetAddress);
		L.RegFunction("SetFilePath", SetFilePath);
		L.RegFunction("SetMusicUrl", SetMusicUrl);
		L.RegFunction("SetLatitude", SetLatitude);
		L.RegFunction("SetLongitude", SetLongitude);
		L.RegFunction("SetSource", SetSource);
		L.RegFunction("SetAuthor", SetAuthor);
		L.RegFunction("SetSafetyLevel", SetSafetyLevel);
		L.RegFunction("SetContentType", SetContentType);
		L.RegFunction("SetHidden", SetHidden);
		L.RegFunction("SetIsPublic", SetIsPublic);
		L.RegFunction("SetIsFriend", SetIsFriend);
		L.RegFunction("SetIsFamily", SetIsFamily);
		L.RegFunction("SetFriendsOnly", SetFriendsOnly);
		L.RegFunction("SetGroupID", SetGroupID);
		L.RegFunction("SetAudioPath", SetAudioPath);
		L.RegFunction("SetVideoPath", SetVideoPath);
		L.RegFunction("SetNotebook", SetNotebook);
		L.RegFunction("SetTags", SetTags);
		L.RegFunction("SetPrivateStatus", SetPrivateStatus);
		L.RegFunction("SetObjectID", SetObjectID);
		L.RegFunction("SetAlbumID", SetAlbumID);
		L.RegFunction("SetEmotionPath", SetEmotionPath);
		L.RegFunction("SetExtInfoPath", SetExtInfoPath);
		L.RegFunction("SetSourceFileExtension", SetSourceFileExtension);
		L.RegFunction("SetSourceFilePath", SetSourceFilePath);
		L.RegFunction("SetThumbImageUrl", SetThumbImageUrl);
		L.RegFunction("SetUrlDescription", SetUrlDescription);
		L.RegFunction("SetBoard", SetBoard);
		L.RegFunction("SetMenuX", SetMenuX);
		L.RegFunction("SetMenuY", SetMenuY);
		L.RegFunction("SetVisibility", SetVisibility);
		L.RegFunction("SetBlogName", SetBlogName);
		L.RegFunction("SetRecipients", SetRecipients);
		L.RegFunction("SetCCRecipients", SetCCRecipients);
		L.RegFunction("SetBCCRecipients", SetBCCRecipients);
		L.RegFunction("SetAttachmentPath", SetAttachmentPath);
		L.RegFunction("SetDesc", SetDesc);
		L.RegFunction("SetIsPrivateFromSource", SetIsPrivateFromSource);
		L.RegFunction("SetResolveFinalUrl", SetResolveFinalUrl);
		L.RegFunction("SetFolderId", SetFolderId);
		L.RegFunction("SetTweetID", SetTweetID);
		L.RegFunction("SetToUserID", SetToUserID);
		L.RegFunction("SetPermission", SetPermission);
		L.RegFunction("SetEnableShare", SetEnableShare);
		L.RegFunction("SetImageWidth", SetImageWidth);
		L.RegFunction("SetImageHeight", SetImageHeight);
		L.RegFunction("SetAppButtonTitle", SetAppButtonTitle);
		L.RegFunction("SetAndroidExecParam", SetAndroidExecParam);
		L.RegFunction("SetAndroidMarkParam", SetAndroidMarkParam);
		L.RegFunction("SetIphoneExecParam", SetIphoneExecParam);
		L.RegFunction("SetIphoneMarkParam", SetIphoneMarkParam);
		L.RegFunction("SetIpadExecParam", SetIpadExecParam);
		L.RegFunction("SetIpadMarkParam", SetIpadMarkParam);
		L.RegFunction("SetTemplateArgs", SetTemplateArgs);
		L.RegFunction("SetTemplateId", SetTemplateId);
		L.RegFunction("SetFacebookHashtag", SetFacebookHashtag);
		L.RegFunction("SetFacebookQuote", SetFacebookQuote);
		L.RegFunction("SetMessengerGif", SetMessengerGif);
		L.RegFunction("SetEnableClientShare", SetEnableClientShare);
		L.RegFunction("SetEnableSinaWeiboAPIShare", SetEnableSinaWeiboAPIShare);
		L.RegFunction("SetEnableAdvancedInterfaceShare", SetEnableAdvancedInterfaceShare);
		L.RegFunction("SetSinaShareEnableShareToStory", SetSinaShareEnableShareToStory);
		L.RegFunction("SetMiniProgramUserName", SetMiniProgramUserName);
		L.RegFunction("SetMiniProgramPath", SetMiniProgramPath);
		L.RegFunction("SetMiniProgramWithShareTicket", SetMiniProgramWithShareTicket);
		L.RegFunction("SetMiniProgramType", SetMiniProgramType);
		L.RegFunction("SetMiniProgramHdThumbImage", SetMiniProgramHdThumbImage);
		L.RegFunction("SetSubreddit", SetSubreddit);
		L.RegFunction("SetShareContentCustomize", SetShareContentCustomize);
		L.RegFunction("GetShareParamsStr", GetShareParamsStr);
		L.RegFunction("GetShareParams", GetShareParams);
		// Lua creates instances by calling New, which is bound to the constructor callback below;
		// that callback accepts no arguments at all.
		L.RegFunction("New", _Createcn_sharesdk_unity3d_ShareContent);
		// GetClassType gives Lua the System.Type held in classType, not an instance of
		// ShareContent.
		L.RegFunction("GetClassType", GetClassType);
		// __tostring is the metamethod Lua's tostring() uses; it is delegated to ToLua.op_ToString
		// instead of a callback in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Must follow the last RegFunction so that every name above is attached to the
		// ShareContent class.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as called from native Lua code. Ahead-of-time
	/// compiled Mono builds need this to produce a native entry point for a method passed as a
	/// LuaCSFunction. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createcn_sharesdk_unity3d_ShareContent(IntPtr l)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which for a freshly called C
			// function is the number of arguments. Only 0 is accepted. ShareContent:New() with a
			// colon passes the class table as an argument, so the count is 1 and the error branch
			// is taken.
			int count = LuaDLL.lua_gettop(l);

			if (count == 0)
			{
				var obj = new cn.sharesdk.unity3d.ShareContent();
				// The new object is pushed as the single result, which is why 1 is returned.
				ToLua.PushObject(l, obj);
				return 1;
			}
			else
			{
				// Any other argument count raises a Lua error carrying this message, and no object
				// is created; the int return only satisfies the LuaCSFunction signature.
				return LuaDLL.luaL_throw(l, "invalid arguments to ctor method: cn.sharesdk.unity3d.ShareContent.New");
			}
		}
		catch(Exception e)
		{
			// An exception thrown by the ShareContent constructor itself is reported to Lua as an
			// error here instead of unwinding through native frames.
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr l)
	{
		// No arguments are read, so whatever Lua passes is ignored and the cached Type is pushed
		// as the single result.
		ToLua.Push(l, classType);
		return 1;
	}

	/// <summary>
	/// SetHidePlatforms shows the shape shared by every setter below. The argument count is checked
	/// first, then the target is checked as a ShareContent. The argument is converted to the C#
	/// parameter type, the call is forwarded, and 0 is returned. A setter call therefore yields no
	/// value in Lua and cannot be chained.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHidePlatforms(IntPtr l)
	{
		try
		{
			// Exactly 2 stack values are required: the target and one argument.
			// content.SetHidePlatforms(list) written with a dot instead of a colon passes only 1
			// value and fails here.
			ToLua.CheckArgsCount(l, 2);
			// CheckObject verifies that index 1 holds a ShareContent before the cast is applied,
			// so a wrong target fails during checking, before any setter runs.
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Argument 2 goes through ToLua.CheckStringArray, so Lua must supply something ToLua
			// can turn into a string[]; a value it cannot convert raises an error at this point.
			string[] arg0 = ToLua.CheckStringArray(l, 2);
			// Reached only after both checks pass, so a rejected argument leaves the object
			// unchanged.
			obj.SetHidePlatforms(arg0);
			// Returning 0 tells Lua that no results were pushed onto the stack.
			return 0;
		}
		catch(Exception e)
		{
			// Argument checks and the forwarded call report failures as C# exceptions;
			// toluaL_exception converts them into a Lua error so the calling script sees the
			// failure as an ordinary Lua error.
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTitle(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Argument 2 is read through ToLua.CheckString. The other single-string setters below
			// follow this same path and differ only in the ShareContent method they call.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetTitle(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetText(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// Text is forwarded exactly as read; no length limit or trimming is applied in this
			// callback.
			obj.SetText(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUrl(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// No URL format check is made here; the string goes to ShareContent as read.
			obj.SetUrl(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImagePath(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// The path is passed through as text; this callback does not look at the file system.
			obj.SetImagePath(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImageUrl(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetImageUrl(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImageArray(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// SetImageArray and SetHidePlatforms are the only setters that read a string array
			// through CheckStringArray; every other text setter takes a single string.
			string[] arg0 = ToLua.CheckStringArray(l, 2);
			obj.SetImageArray(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShareType(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// luaL_checknumber returns a double, and the C# cast to int truncates toward zero. A
			// Lua value of 2.9 becomes 2 and -2.9 becomes -2, so fractional numbers are accepted
			// silently rather than rejected.
			int arg0 = (int)LuaDLL.luaL_checknumber(l, 2);
			obj.SetShareType(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTitleUrl(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// Same single-string path as SetTitle; the title URL is stored through its own
			// ShareContent call, separate from SetUrl.
			obj.SetTitleUrl(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetComment(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetComment(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSite(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetSite(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSiteUrl(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// Site URL is another plain string, read and forwarded like SetUrl.
			obj.SetSiteUrl(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAddress(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetAddress(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFilePath(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetFilePath(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMusicUrl(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetMusicUrl(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLatitude(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Latitude and longitude are read as strings, not numbers. Whether a Lua number passes
			// here is decided by ToLua.CheckString, so passing text such as "31.2" keeps the value
			// exactly as written.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetLatitude(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLongitude(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Longitude uses the same string read as SetLatitude; the two are separate calls with
			// no check that both are supplied.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetLongitude(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSource(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetSource(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAuthor(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetAuthor(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSafetyLevel(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Same truncating int conversion as SetShareType: a Lua value of 1.0 and one of 1.7
			// both arrive as 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(l, 2);
			obj.SetSafetyLevel(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetContentType(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// luaL_checknumber also accepts strings that Lua can convert to numbers, so "3"
			// arrives as 3 after the int cast.
			int arg0 = (int)LuaDLL.luaL_checknumber(l, 2);
			obj.SetContentType(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHidden(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Although the name reads like a flag, this setter takes an int, not a bool. A Lua
			// true or false fails luaL_checknumber, so a number must be passed.
			int arg0 = (int)LuaDLL.luaL_checknumber(l, 2);
			obj.SetHidden(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsPublic(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// First of the boolean setters. Argument 2 is read with luaL_checkboolean, so a Lua
			// boolean is expected here, unlike the numeric SetHidden above.
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetIsPublic(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsFriend(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetIsFriend(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsFamily(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Boolean read, identical in handling to SetIsPublic and SetIsFriend.
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetIsFamily(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFriendsOnly(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Boolean read as in SetIsPublic; each flag is set through its own call.
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetFriendsOnly(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGroupID(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// This ID is kept as a string, whereas SetFolderId below converts its argument to int.
			// Check each setter's parameter type before passing a number for an ID.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetGroupID(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAudioPath(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// Audio and video paths are separate string setters; neither is checked against the
			// file system here.
			obj.SetAudioPath(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVideoPath(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetVideoPath(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNotebook(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetNotebook(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTags(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// Tags arrive as one string rather than a string array, so the Lua caller passes any
			// list already combined into a single string.
			obj.SetTags(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPrivateStatus(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Int conversion with truncation toward zero, as in SetShareType.
			int arg0 = (int)LuaDLL.luaL_checknumber(l, 2);
			obj.SetPrivateStatus(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjectID(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// Object ID is forwarded as a string, like SetGroupID and SetAlbumID.
			obj.SetObjectID(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAlbumID(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetAlbumID(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEmotionPath(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetEmotionPath(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetExtInfoPath(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetExtInfoPath(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSourceFileExtension(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// The extension is a plain string, read and forwarded without any check of its form.
			obj.SetSourceFileExtension(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSourceFilePath(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetSourceFilePath(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetThumbImageUrl(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetThumbImageUrl(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUrlDescription(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// Plain string forwarded unchanged, following the SetTitle path.
			obj.SetUrlDescription(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBoard(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetBoard(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMenuX(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// The Lua double is narrowed to float, leaving roughly seven significant digits. 100.5
			// stays 100.5, while 0.1 becomes the nearest float, about 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(l, 2);
			obj.SetMenuX(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMenuY(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Same float narrowing as SetMenuX; X and Y are independent calls, and nothing here
			// requires both to be set.
			float arg0 = (float)LuaDLL.luaL_checknumber(l, 2);
			obj.SetMenuY(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVisibility(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Visibility is a string, not a bool or a number, even though it sits among flag-like
			// setters.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetVisibility(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBlogName(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetBlogName(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRecipients(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// Recipients are one string, not a string array; the CC and BCC setters below follow
			// the same path.
			obj.SetRecipients(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCCRecipients(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetCCRecipients(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBCCRecipients(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetBCCRecipients(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAttachmentPath(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// The attachment path is text only; no file is opened by this callback.
			obj.SetAttachmentPath(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDesc(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetDesc(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsPrivateFromSource(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Boolean read through luaL_checkboolean, as for the other Is* flags.
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetIsPrivateFromSource(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetResolveFinalUrl(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Boolean read through luaL_checkboolean; a number such as 1 is not the expected type
			// here.
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetResolveFinalUrl(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFolderId(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Converted to int with truncation, so 12.0 becomes 12. This differs from SetGroupID,
			// SetObjectID, SetAlbumID and SetTweetID, which keep their IDs as strings.
			int arg0 = (int)LuaDLL.luaL_checknumber(l, 2);
			obj.SetFolderId(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTweetID(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// Tweet ID stays a string, so long numeric IDs are passed as text and are not rounded
			// through a double or an int.
			obj.SetTweetID(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetToUserID(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetToUserID(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPermission(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			// Permission is passed as a string, not as a number or enum.
			obj.SetPermission(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableShare(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Boolean read with luaL_checkboolean, forwarded unchanged.
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetEnableShare(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImageWidth(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Width and height become floats, not ints, so a fractional size such as 320.5 reaches
			// ShareContent intact.
			float arg0 = (float)LuaDLL.luaL_checknumber(l, 2);
			obj.SetImageWidth(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImageHeight(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Same float narrowing as SetImageWidth; the two dimensions are set separately.
			float arg0 = (float)LuaDLL.luaL_checknumber(l, 2);
			obj.SetImageHeight(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAppButtonTitle(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetAppButtonTitle(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAndroidExecParam(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Argument 2 is checked through ToLua.CheckObject against
			// System.Collections.Hashtable, so it must be a value ToLua matches to that C# type.
			// Any other type raises an error before SetAndroidExecParam runs.
			System.Collections.Hashtable arg0 = (System.Collections.Hashtable)ToLua.CheckObject(l, 2, typeof(System.Collections.Hashtable));
			obj.SetAndroidExecParam(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAndroidMarkParam(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// The Mark setters take a plain string, while the matching Exec setters take a
			// Hashtable; the same split holds for the iPhone and iPad pairs below.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetAndroidMarkParam(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIphoneExecParam(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Hashtable argument checked through CheckObject, exactly as in SetAndroidExecParam.
			System.Collections.Hashtable arg0 = (System.Collections.Hashtable)ToLua.CheckObject(l, 2, typeof(System.Collections.Hashtable));
			obj.SetIphoneExecParam(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIphoneMarkParam(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// String argument, matching the Android Mark setter.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetIphoneMarkParam(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIpadExecParam(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Hashtable argument checked the same way as the Android and iPhone Exec setters.
			System.Collections.Hashtable arg0 = (System.Collections.Hashtable)ToLua.CheckObject(l, 2, typeof(System.Collections.Hashtable));
			obj.SetIpadExecParam(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIpadMarkParam(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// String argument, like the other Mark setters.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetIpadMarkParam(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTemplateArgs(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Template arguments use the same Hashtable check as the Exec setters, while
			// SetTemplateId just below takes a string.
			System.Collections.Hashtable arg0 = (System.Collections.Hashtable)ToLua.CheckObject(l, 2, typeof(System.Collections.Hashtable));
			obj.SetTemplateArgs(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTemplateId(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetTemplateId(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFacebookHashtag(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Plain string forwarded through the CheckString path.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetFacebookHashtag(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFacebookQuote(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetFacebookQuote(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMessengerGif(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetMessengerGif(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableClientShare(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// The Enable* setters from here to SetSinaShareEnableShareToStory all read argument 2
			// as a boolean with luaL_checkboolean.
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetEnableClientShare(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableSinaWeiboAPIShare(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetEnableSinaWeiboAPIShare(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableAdvancedInterfaceShare(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetEnableAdvancedInterfaceShare(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSinaShareEnableShareToStory(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetSinaShareEnableShareToStory(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMiniProgramUserName(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Mini program name and path are strings; SetMiniProgramWithShareTicket and
			// SetMiniProgramType below take a boolean and an int respectively.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetMiniProgramUserName(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMiniProgramPath(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetMiniProgramPath(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMiniProgramWithShareTicket(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			bool arg0 = LuaDLL.luaL_checkboolean(l, 2);
			obj.SetMiniProgramWithShareTicket(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMiniProgramType(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Truncating int conversion as in SetShareType, so 0.9 becomes 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(l, 2);
			obj.SetMiniProgramType(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMiniProgramHdThumbImage(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetMiniProgramHdThumbImage(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSubreddit(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// Last single-string setter, following the SetTitle path.
			string arg0 = ToLua.CheckString(l, 2);
			obj.SetSubreddit(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShareContentCustomize(IntPtr l)
	{
		try
		{
			// The only setter with three stack values: the target at 1, a PlatformType at 2 and a
			// second ShareContent at 3. CheckArgsCount is therefore given 3, and a call with two
			// values fails here.
			ToLua.CheckArgsCount(l, 3);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// The platform goes through CheckObject with the enum type, so Lua must pass a value
			// ToLua accepts as PlatformType; whether a bare number passes that check is decided by
			// ToLua.
			cn.sharesdk.unity3d.PlatformType arg0 = (cn.sharesdk.unity3d.PlatformType)ToLua.CheckObject(l, 2, typeof(cn.sharesdk.unity3d.PlatformType));
			// Index 3 must pass the same ShareContent type check as the target, so it is an object
			// created through New or otherwise obtained as a ShareContent.
			cn.sharesdk.unity3d.ShareContent arg1 = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 3, typeof(cn.sharesdk.unity3d.ShareContent));
			// Both checked values are forwarded in one call, and no state is kept on the Lua side
			// by this callback.
			obj.SetShareContentCustomize(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShareParamsStr(IntPtr l)
	{
		try
		{
			// Getters take only the target, so exactly 1 stack value is required and any extra
			// argument is rejected.
			ToLua.CheckArgsCount(l, 1);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			string o = obj.GetShareParamsStr();
			// The returned string is pushed, and returning 1 makes it the single result of the Lua
			// call.
			LuaDLL.lua_pushstring(l, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShareParams(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 1);
			cn.sharesdk.unity3d.ShareContent obj = (cn.sharesdk.unity3d.ShareContent)ToLua.CheckObject(l, 1, typeof(cn.sharesdk.unity3d.ShareContent));
			// The result has the same Hashtable type that the Exec and template setters check for.
			System.Collections.Hashtable o = obj.GetShareParams();
			// Pushed through ToLua.PushObject as the one return value, matching the 1 returned
			// below.
			ToLua.PushObject(l, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

    /// <summary>
    /// Cached Type that GetClassType pushes. As a static field initializer it is assigned before
    /// GetClassType first reads it, even though it is declared at the end of the class.
    /// </summary>
    private static System.Type classType = typeof(cn.sharesdk.unity3d.ShareContent);
}
