// Stand-in for websocket-sharp (its WebSocketSharp-netstandard package lacks members that the game's wraps call):
// the frame types, close codes, compression methods and connection states, with websocket-sharp's values.
namespace WebSocketSharp
{
    public enum Opcode : byte
    {
        Text = 0x1,
        Binary = 0x2
    }

    public enum CloseStatusCode : ushort
    {
        NoStatus = 1005
    }

    public enum CompressionMethod : byte
    {
        None,
        Deflate
    }

    public enum WebSocketState : ushort
    {
        Connecting = 0,
        Open = 1,
        Closing = 2,
        Closed = 3
    }
}
