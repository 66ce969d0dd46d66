// Stand-in for websocket-sharp (its WebSocketSharp-netstandard package lacks members that the game's wraps call):
// what the OnMessage, OnClose and OnError events carry.
using System;
using System.Text;

namespace WebSocketSharp
{
    public class MessageEventArgs : EventArgs
    {
        internal MessageEventArgs(Opcode type, byte[] rawData)
        {
            Type = type;
            RawData = rawData;
        }

        // A text message as its text, a binary one as its bytes in hex ("01-FF-...").
        public string Data
        {
            get { return Type == Opcode.Binary ? BitConverter.ToString(RawData) : Encoding.UTF8.GetString(RawData); }
        }

        public byte[] RawData { get; private set; }

        public Opcode Type { get; private set; }
    }

    public class CloseEventArgs : EventArgs
    {
        internal CloseEventArgs(ushort code, string reason, bool wasClean)
        {
            Code = code;
            Reason = reason;
            WasClean = wasClean;
        }

        public ushort Code { get; private set; }

        public string Reason { get; private set; }

        public bool WasClean { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        internal ErrorEventArgs(string message, Exception exception)
        {
            Message = message;
            Exception = exception;
        }

        public string Message { get; private set; }

        public Exception Exception { get; private set; }
    }
}
