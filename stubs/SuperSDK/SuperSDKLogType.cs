// Stand-in for SuperSDK's SuperSDKLogType (the SDK is not on this machine): the log type of a BA statistics
// record. The game only casts its own numbers to it (GameEvent.eStep, 1, 8), so no value is named here.
public enum SuperSDKLogType
{
}
