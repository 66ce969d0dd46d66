using LuaInterface;

/// <summary>
/// Builds the Lua table that holds a LuaBehaviour's logic, by class name.
/// </summary>
public interface ILuaBehaviourCreator
{
	LuaTable CreateLuaBehaviour(string luaClassName, LuaBehaviour lb);
}
