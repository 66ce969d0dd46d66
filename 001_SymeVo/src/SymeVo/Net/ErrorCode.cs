namespace SymeVo.Net
{
    /// <summary>
    /// The game server's answer codes (NetworkPacket.ErrorCode); ERROR_NONE marks a normal message.
    /// </summary>
    public enum ErrorCode
    {
        ERROR_NONE = 0,
    }
}
