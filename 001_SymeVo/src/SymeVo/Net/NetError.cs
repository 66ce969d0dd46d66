namespace SymeVo.Net
{
    /// <summary>
    /// A failed connect, a lost connection or a server's answer code, as Lua's Network functions get it.
    /// </summary>
    public class NetError
    {
        public int errorCode;
        public string errorStr;

        public NetError(int errorCode, string errorStr)
        {
            this.errorCode = errorCode;
            this.errorStr = errorStr;
        }
    }
}
