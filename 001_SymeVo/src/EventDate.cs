/// <summary>
/// The answer of a web request, as handed to HttpHelper.
/// </summary>
public class EventDate
{
    public string content;
}
