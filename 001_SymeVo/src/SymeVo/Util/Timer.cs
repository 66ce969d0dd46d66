using LuaInterface;

namespace SymeVo.Util
{
    /// <summary>
    /// Has no members. PelnoLor.Timer is a separate type in another namespace.
    /// </summary>
    public class Timer
    {
    }

}
