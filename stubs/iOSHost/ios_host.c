/* Stand-in for the iOS host's "__Internal" functions (the iOS app and its native SuperSDK are not on this machine):
 * every function that UnityCallIOS imports, with the signatures its DllImports marshal (a C# bool is a 4-byte int,
 * a string a UTF-8 char *, a returned string is malloc'd and .NET frees it). Each call is recorded with its
 * arguments, and the answer is the default value: false, 0, an empty string, and _getConfigParam's defaultValue.
 * The callback given to _setCallBack is kept; ioshost_answer calls it with an answer that a test or run hands in.
 * The record is one text: a call is its name and its arguments (a bool as true/false, a null string as empty), each
 * field ended by \x1f, a call ended by \x1e. Built by stubs/Stubs.csproj into libioshost.so; IOSHost.cs loads it. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void (*ios_callback)(const char *eventName, const char *msg);

static char *record_text;
static size_t record_len, record_cap;
static ios_callback callback;

static void append(const char *text, char end)
{
	size_t n = strlen(text);
	if (record_len + n + 2 > record_cap) {
		record_cap = (record_len + n + 2) * 2;
		record_text = realloc(record_text, record_cap);
	}
	memcpy(record_text + record_len, text, n);
	record_len += n;
	record_text[record_len++] = end;
	record_text[record_len] = '\0';
}

/* args: one letter an argument, s = string, i = int, b = bool. */
static void record(const char *name, const char *args, ...)
{
	char number[16];
	const char *s;
	va_list ap;
	va_start(ap, args);
	append(name, *args ? '\x1f' : '\x1e');
	for (; *args; args++) {
		if (*args == 's') {
			s = va_arg(ap, const char *);
			s = s ? s : "";
		} else if (*args == 'b') {
			s = va_arg(ap, int) ? "true" : "false";
		} else {
			snprintf(number, sizeof number, "%d", va_arg(ap, int));
			s = number;
		}
		append(s, args[1] ? '\x1f' : '\x1e');
	}
	va_end(ap);
}

void _login(void) { record("_login", ""); }
void _fastLogin(void) { record("_fastLogin", ""); }
int _hasFastLogin(void) { record("_hasFastLogin", ""); return 0; }
int _getLogoutType(void) { record("_getLogoutType", ""); return 0; }
void _logout(const char *gameData) { record("_logout", "s", gameData); }

void _pay(int amount, const char *productId, const char *productName, const char *productDesc, const char *pointRate,
	const char *pointName, const char *orderTitle, const char *gameData, const char *payExtra)
{
	record("_pay", "issssssss", amount, productId, productName, productDesc, pointRate, pointName, orderTitle,
		gameData, payExtra);
}

int _isGuest(void) { record("_isGuest", ""); return 0; }
void _upgradeGuest(void) { record("_upgradeGuest", ""); }
int _hasForum(void) { record("_hasForum", ""); return 0; }
void _openForum(const char *gameData) { record("_openForum", "s", gameData); }
int _hasPersonalCenter(void) { record("_hasPersonalCenter", ""); return 0; }
void _openPersonalCenter(const char *gameData) { record("_openPersonalCenter", "s", gameData); }
int _hasCustomerService(void) { record("_hasCustomerService", ""); return 0; }
void _openCustomerService(const char *gameData) { record("_openCustomerService", "s", gameData); }
int _hasFloatWindow(void) { record("_hasFloatWindow", ""); return 0; }
void _openFloatWindow(int x, int y, const char *gameData) { record("_openFloatWindow", "iis", x, y, gameData); }
void _closeFloatWindow(void) { record("_closeFloatWindow", ""); }

void _performGameEventOfGameInitEnd(void) { record("_performGameEventOfGameInitEnd", ""); }
void _performGameEventOfGameCheckVersionBegin(void) { record("_performGameEventOfGameCheckVersionBegin", ""); }
void _performGameEventOfGameCheckVersionEnd(int result) { record("_performGameEventOfGameCheckVersionEnd", "b", result); }
void _performGameEventOfLoginView(void) { record("_performGameEventOfLoginView", ""); }
void _performGameEventOfEnterGame(const char *gameData) { record("_performGameEventOfEnterGame", "s", gameData); }
void _performGameEventOfOpenMainPage(const char *gameData) { record("_performGameEventOfOpenMainPage", "s", gameData); }
void _performGameEventOfCreateRole(const char *gameData) { record("_performGameEventOfCreateRole", "s", gameData); }
void _performGameEventOfLevelUp(const char *gameData) { record("_performGameEventOfLevelUp", "s", gameData); }

void _initAdSDK(void) { record("_initAdSDK", ""); }
void _statInit(void) { record("_statInit", ""); }
void _statOnCustomInfo(const char *customInfo) { record("_statOnCustomInfo", "s", customInfo); }
void _statSetAccountInfo(const char *accountInfo) { record("_statSetAccountInfo", "s", accountInfo); }
void _statError(const char *errorInfo) { record("_statError", "s", errorInfo); }
void _statDebug(const char *debugInfo) { record("_statDebug", "s", debugInfo); }

void _statBaInfo(const char *eventId, const char *eventLabel, const char *eventInfo)
{
	record("_statBaInfo", "sss", eventId, eventLabel, eventInfo);
}

char *_getDeviceId(void) { record("_getDeviceId", ""); return strdup(""); }
char *_getCollectionData(void) { record("_getCollectionData", ""); return strdup(""); }

char *_getConfigParam(const char *keyName, const char *defaultValue)
{
	record("_getConfigParam", "ss", keyName, defaultValue);
	return defaultValue ? strdup(defaultValue) : NULL;
}

void _adEvent(const char *eventId, const char *eventInfo) { record("_adEvent", "ss", eventId, eventInfo); }
void _opSuperSdkSetShowSDKLog(int isShow) { record("_opSuperSdkSetShowSDKLog", "b", isShow); }
void _superSdkCommitStat(int isCommit) { record("_superSdkCommitStat", "b", isCommit); }
void _superSdkFlycode(int isOpen) { record("_superSdkFlycode", "b", isOpen); }
void _callSpecial(int eventId, const char *functionParam) { record("_callSpecial", "is", eventId, functionParam); }

void _setCallBack(ios_callback cb)
{
	record("_setCallBack", "");
	callback = cb;
}

/* What the stand-in's C# side (IOSHost.cs) calls: the record so far, forgetting it, and an SDK answer. */
const char *ioshost_calls(void) { return record_text ? record_text : ""; }

void ioshost_clear(void)
{
	record_len = 0;
	if (record_text)
		record_text[0] = '\0';
}

int ioshost_answer(const char *eventName, const char *msg)
{
	if (!callback)
		return 0;
	callback(eventName, msg);
	return 1;
}
