/// <summary>
/// The platform that GameManager runs on, for Lua.
/// </summary>
public enum EPlatform
{
    PC,
    Android,
    IOS,
}
