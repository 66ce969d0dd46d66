namespace UnityEngine.UI
{
    /// <summary>
    /// Text with clickable links (href tags).
    /// </summary>
    public class RichLinkText : Text
    {
        public delegate void OnHrefClick(string href);
    }
}
