/// <summary>
/// One role of the user: its id, name, level and job, the server it lives on and when it was created (seconds
/// since 1970).
/// </summary>
public class RoleInfo
{
    public long role_id;
    public string role_name = string.Empty;
    public int level;
    public int server_id;
    public long create_time;
    public int job;
}
