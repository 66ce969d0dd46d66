/*
 * Exposes the cn.sharesdk.unity3d.PlatformType enum to Lua scripts through the ToLua binding
 * layer. Register opens an enum table on the given LuaState and binds each Lua-side name to a
 * static getter with no setter. It then adds the IntToEnum converter and closes the table. Each
 * getter is a native-callable callback that pushes one enum value onto the Lua stack and reports
 * one result. Five of the Lua names push the value of a different enum member, so Lua sees two
 * names for one value.
 */
using System;
using LuaInterface;

public class cn_sharesdk_unity3d_PlatformTypeWrap
{
	/// <summary>
	/// Must run once while the LuaState is being set up, before any script reads PlatformType. All
	/// registrations sit between BeginEnum and EndEnum so they land in the same enum table, and
	/// EndEnum closes it.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the table that every following RegVar and RegFunction call fills. Calling those
		// outside a Begin/End pair would attach them to whatever table is currently open instead.
		L.BeginEnum(typeof(cn.sharesdk.unity3d.PlatformType));
		// The third argument is the setter. Passing null registers no setter, so Lua code can read
		// each name but has no C# path to assign it.
		L.RegVar("Unknown", get_Unknown, null);
		L.RegVar("SinaWeibo", get_SinaWeibo, null);
		L.RegVar("TencentWeibo", get_TencentWeibo, null);
		L.RegVar("DouBan", get_DouBan, null);
		L.RegVar("QZone", get_QZone, null);
		L.RegVar("Renren", get_Renren, null);
		L.RegVar("Kaixin", get_Kaixin, null);
		L.RegVar("Pengyou", get_Pengyou, null);
		L.RegVar("Facebook", get_Facebook, null);
		L.RegVar("Twitter", get_Twitter, null);
		L.RegVar("Evernote", get_Evernote, null);
		L.RegVar("Foursquare", get_Foursquare, null);
		L.RegVar("GooglePlus", get_GooglePlus, null);
		L.RegVar("Instagram", get_Instagram, null);
		L.RegVar("LinkedIn", get_LinkedIn, null);
		L.RegVar("Tumblr", get_Tumblr, null);
		L.RegVar("Mail", get_Mail, null);
		L.RegVar("SMS", get_SMS, null);
		L.RegVar("Print", get_Print, null);
		L.RegVar("Copy", get_Copy, null);
		L.RegVar("WeChat", get_WeChat, null);
		L.RegVar("WeChatMoments", get_WeChatMoments, null);
		L.RegVar("QQ", get_QQ, null);
		L.RegVar("Instapaper", get_Instapaper, null);
		L.RegVar("Pocket", get_Pocket, null);
		L.RegVar("YouDaoNote", get_YouDaoNote, null);
		L.RegVar("Pinterest", get_Pinterest, null);
		L.RegVar("Flickr", get_Flickr, null);
		L.RegVar("Dropbox", get_Dropbox, null);
		L.RegVar("VKontakte", get_VKontakte, null);
		L.RegVar("WeChatFavorites", get_WeChatFavorites, null);
		L.RegVar("YiXinSession", get_YiXinSession, null);
		L.RegVar("YiXinTimeline", get_YiXinTimeline, null);
		L.RegVar("YiXinFav", get_YiXinFav, null);
		L.RegVar("MingDao", get_MingDao, null);
		L.RegVar("Line", get_Line, null);
		L.RegVar("WhatsApp", get_WhatsApp, null);
		L.RegVar("KakaoTalk", get_KakaoTalk, null);
		L.RegVar("KakaoStory", get_KakaoStory, null);
		L.RegVar("FacebookMessenger", get_FacebookMessenger, null);
		L.RegVar("Telegram", get_Telegram, null);
		L.RegVar("Bluetooth", get_Bluetooth, null);
		L.RegVar("AliSocial", get_AliSocial, null);
		L.RegVar("AliSocialMoments", get_AliSocialMoments, null);
		L.RegVar("Dingding", get_Dingding, null);
		L.RegVar("Youtube", get_Youtube, null);
		L.RegVar("MeiPai", get_MeiPai, null);
		L.RegVar("CMCC", get_CMCC, null);
		L.RegVar("Reddit", get_Reddit, null);
		L.RegVar("ESurfing", get_ESurfing, null);
		// This name and the next four do not push a member of the same name. KakaoPlatform,
		// EvernoteInternational, WechatPlatform, QQPlatform and YixinPlatform push KakaoTalk,
		// Evernote, WeChat, QQ and YiXinSession, so comparing them in Lua against those names
		// gives equality.
		L.RegVar("KakaoPlatform", get_KakaoPlatform, null);
		L.RegVar("EvernoteInternational", get_EvernoteInternational, null);
		L.RegVar("WechatPlatform", get_WechatPlatform, null);
		L.RegVar("QQPlatform", get_QQPlatform, null);
		L.RegVar("YixinPlatform", get_YixinPlatform, null);
		L.RegVar("FacebookAccount", get_FacebookAccount, null);
		L.RegVar("Douyin", get_Douyin, null);
		// Registered as a function rather than a variable, so Lua calls it with an argument to
		// turn a raw number into a PlatformType value.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// Each getter is handed to native Lua as a LuaCSFunction delegate. The attribute marks the
	/// static method so ahead-of-time compiled builds can produce a native entry point for that
	/// callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Unknown(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Unknown);
		// Follows the Lua C API convention: the returned count tells Lua how many values on top of
		// the stack are results. Here it is the single enum value just pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SinaWeibo(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.SinaWeibo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TencentWeibo(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.TencentWeibo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DouBan(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.DouBan);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QZone(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.QZone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Renren(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Renren);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Kaixin(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Kaixin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Pengyou(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Pengyou);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Facebook(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Facebook);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Twitter(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Twitter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Evernote(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Evernote);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Foursquare(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Foursquare);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GooglePlus(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.GooglePlus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instagram(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Instagram);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LinkedIn(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.LinkedIn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Tumblr(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Tumblr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Mail(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Mail);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SMS(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.SMS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Print(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Print);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Copy(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Copy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WeChat(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.WeChat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WeChatMoments(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.WeChatMoments);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QQ(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.QQ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instapaper(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Instapaper);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Pocket(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Pocket);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YouDaoNote(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.YouDaoNote);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Pinterest(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Pinterest);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Flickr(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Flickr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dropbox(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Dropbox);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VKontakte(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.VKontakte);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WeChatFavorites(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.WeChatFavorites);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YiXinSession(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.YiXinSession);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YiXinTimeline(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.YiXinTimeline);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YiXinFav(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.YiXinFav);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MingDao(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.MingDao);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Line(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Line);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WhatsApp(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.WhatsApp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KakaoTalk(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.KakaoTalk);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KakaoStory(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.KakaoStory);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FacebookMessenger(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.FacebookMessenger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Telegram(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Telegram);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Bluetooth(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Bluetooth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AliSocial(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.AliSocial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AliSocialMoments(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.AliSocialMoments);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dingding(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Dingding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Youtube(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Youtube);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MeiPai(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.MeiPai);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CMCC(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.CMCC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Reddit(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Reddit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ESurfing(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.ESurfing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KakaoPlatform(IntPtr L)
	{
		// Pushes KakaoTalk, not a separate KakaoPlatform member.
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.KakaoTalk);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EvernoteInternational(IntPtr L)
	{
		// Pushes Evernote, so EvernoteInternational and Evernote are the same value in Lua.
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Evernote);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WechatPlatform(IntPtr L)
	{
		// Pushes WeChat, so WechatPlatform and WeChat compare equal in Lua.
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.WeChat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QQPlatform(IntPtr L)
	{
		// Pushes QQ, so QQPlatform and QQ compare equal in Lua.
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.QQ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YixinPlatform(IntPtr L)
	{
		// Pushes YiXinSession, not YiXinTimeline or YiXinFav.
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.YiXinSession);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FacebookAccount(IntPtr L)
	{
		// Unlike the getters just above it, this one pushes the enum member whose name it carries.
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.FacebookAccount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Douyin(IntPtr L)
	{
		ToLua.Push(L, cn.sharesdk.unity3d.PlatformType.Douyin);
		return 1;
	}

	/// <summary>
	/// Converts the first Lua argument to a PlatformType and returns it as one result. It reads
	/// only stack slot 1 and ignores any further arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and the int cast truncates toward zero, so 3.7 becomes 3
		// and -1.5 becomes -1. A numeric string such as "5" is converted by Lua to 5. A value Lua
		// cannot convert to a number reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// A C# cast from int to an enum does no range check. Any integer produces a PlatformType
		// value, even one that matches no named member.
		cn.sharesdk.unity3d.PlatformType o = (cn.sharesdk.unity3d.PlatformType)arg0;
		// Pushes the result through the same ToLua.Push overload the getters use, so Lua gets the
		// same kind of value from IntToEnum(n) as from the named fields.
		ToLua.Push(L, o);
		return 1;
	}
}
