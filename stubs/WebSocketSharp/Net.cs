// Stand-in for websocket-sharp (its WebSocketSharp-netstandard package lacks members that the game's wraps call):
// the cookie and the credentials that a WebSocket keeps (nothing makes one with a value; the handshake sends neither).
namespace WebSocketSharp.Net
{
    public class Cookie
    {
    }

    public class NetworkCredential
    {
    }
}
