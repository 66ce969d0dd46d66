namespace SymeVo.Net
{
    /// <summary>
    /// One message from the game server (PelnoLor/Net parses and pools them).
    /// </summary>
    public class NetworkPacket
    {
    }
}
