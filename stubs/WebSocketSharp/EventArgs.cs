// Stand-in for websocket-sharp (its WebSocketSharp-netstandard package lacks members that the game's wraps call):
// what the OnMessage event carries; OnClose and OnError carry nothing of their own.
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
    }

    public class ErrorEventArgs : EventArgs
    {
    }
}
