/// <summary>
/// One notice of the controller's notice list. optype is its kind (3: a new package to install);
/// server names the version types it is for, separated by ',' (empty: all of them).
/// </summary>
public class NoticeDataCtrl
{
    public int id;
    public int optype;
    public string server = string.Empty;
    public string title = string.Empty;
    public string content = string.Empty;
}
