// Stand-in for SuperSDK's BAStatType (the SDK is not on this machine): the kind of a BA statistics record.
namespace SuperSDKForUnity3D
{
    public enum BAStatType
    {
        Dxecos
    }
}
