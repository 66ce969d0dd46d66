/// <summary>
/// One game server of the login server's list: its id, name and state (as the login server numbers them, e.g.
/// open, busy, full, down for maintenance).
/// </summary>
public class ServerListData
{
    public int id;
    public string name = string.Empty;
    public int state;
}
