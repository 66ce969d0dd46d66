// Part of the SuperSDK stand-in (the SDK is not on this machine): one call that the game made, as SuperSDKOpenApi
// recorded it (a dictionary argument is copied).
namespace SuperSDKForUnity3D
{
    public class SuperSDKCall
    {
        public readonly string Name;
        public readonly object[] Args;

        public SuperSDKCall(string name, object[] args)
        {
            Name = name;
            Args = args;
        }
    }
}
