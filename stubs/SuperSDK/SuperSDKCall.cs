// Part of the SuperSDK stand-in (the SDK is not on this machine): one call that the game made, as SuperSDKOpenApi
// recorded it.
namespace SuperSDKForUnity3D
{
    public class SuperSDKCall
    {
        public readonly string Name;

        public SuperSDKCall(string name)
        {
            Name = name;
        }
    }
}
