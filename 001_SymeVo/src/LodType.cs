/// <summary>
/// Ids of the Lua LodManager's parameters (GlobalLua.GetLodParam passes them as ints); the Lua side defines
/// them, and no C# caller names one.
/// </summary>
public enum LodType
{
}
