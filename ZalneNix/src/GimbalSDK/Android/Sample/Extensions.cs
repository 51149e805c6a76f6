/*
 * Converts Unix epoch milliseconds, given as a Java Long or a .NET long, to a UTC DateTime; a null
 * Java Long gives null.
 */
using Java.Lang;
using System;

namespace GimbalSDK.Android.Sample
{
    public static class Extensions
    {
        public static DateTime? FromUnixTime(this Long unixTimeMillis)
        {
            if (unixTimeMillis == null)
                return null;

            return unixTimeMillis.LongValue().FromUnixTime();
        }

        public static DateTime? FromUnixTime(this long unixTimeMillis)
        {
            var start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // Negative values count back from the epoch; 1000 gives 1970-01-01 00:00:01 UTC.
            return start.AddMilliseconds(unixTimeMillis);
        }
    }
}
