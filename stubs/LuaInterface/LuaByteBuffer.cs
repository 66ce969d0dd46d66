// Stands in for ToLua's LuaInterface.LuaByteBuffer (over KeraLua): bytes that go to Lua as a binary string.
namespace LuaInterface
{
    public class LuaByteBuffer
    {
        internal byte[] buffer;
        internal int length = -1;

        public void Assign(byte[] bytes, int length)
        {
            buffer = bytes;
            this.length = length;
        }
    }
}
