// Stands in for ToLua's LuaInterface.LuaStringBuffer (over KeraLua), global: DelegateFactory names it without a using.
public class LuaStringBuffer
{
    public byte[] buffer;
}
