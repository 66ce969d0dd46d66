namespace Assets.Scripts.Tool
{
    /// <summary>
    /// PerformanceUtils' case-insensitive checks as extension methods of string.
    /// </summary>
    public static class StringExtensions
    {
        public static bool StartsWithIgnoreCase(this string s, string ss)
        {
            return PerformanceUtils.StartsWithIgnoreCase(s, ss);
        }

        public static bool EndsWithIgnoreCase(this string s, string es)
        {
            return PerformanceUtils.EndsWithIgnoreCase(s, es);
        }
    }
}
