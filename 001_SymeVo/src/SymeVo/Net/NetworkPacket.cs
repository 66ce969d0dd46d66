namespace SymeVo.Net
{
    /// <summary>
    /// One message from the game server (PelnoLor/Net parses and pools them), or a connection event that
    /// Session queues with it. A server packet starts with a HeaderSize header: the total size, the opcode,
    /// the answer code (0, ErrorCode.ERROR_NONE, unless the server refuses the request) and the size
    /// before compression. What the client sends starts with a RecvHeaderSize header.
    /// </summary>
    public class NetworkPacket
    {
        public const int HeaderSize = 12;
        public const int RecvHeaderSize = 5;

        byte[] m_data;

        public NetMsgType Type;
        public NetError Error;

        public uint Opcode { get; private set; }
        public int ErrorCode { get; private set; }
        public int DataLength { get; private set; }

        /// <summary>
        /// The body: its first DataLength bytes are the message (the array may be longer).
        /// </summary>
        public byte[] GetRawData()
        {
            return m_data;
        }

        public void SetBuffData(uint opcode, ushort errorCode, byte[] data, int length)
        {
            Opcode = opcode;
            ErrorCode = errorCode;
            m_data = data;
            DataLength = length;
        }

        /// <summary>
        /// Empties the packet for the pool and hands back its body array.
        /// </summary>
        internal byte[] Clear()
        {
            byte[] data = m_data;
            SetBuffData(0, 0, null, 0);
            Error = null;
            return data;
        }
    }
}
