using System;

namespace PelnoLor
{
    public static class HttpRequest
    {
        /// <summary>
        /// Seconds since 1970-01-01 UTC, added to URLs so that no cache answers them.
        /// </summary>
        public static string GetTimeStamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        }
    }
}
