using UnityEngine;

/// <summary>
/// One activity of the activity board: its id, where tapping it leads (jump: a panel of the game; web_path: a web
/// page) and its picture once downloaded.
/// </summary>
public class ActivityDataCtrl
{
    public string id = string.Empty;
    public int jump;
    public string web_path = string.Empty;
    public Texture2D texture;
}
