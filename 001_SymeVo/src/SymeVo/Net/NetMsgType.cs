namespace SymeVo.Net
{
    /// <summary>
    /// What a queued NetworkPacket carries: the connect result, a lost connection or a server message.
    /// </summary>
    public enum NetMsgType
    {
        MsgType_Connected,
        MsgType_Error,
        MsgType_Data,
    }
}
