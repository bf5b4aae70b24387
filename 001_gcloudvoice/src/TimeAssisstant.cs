/*
 * Returns the current UTC time as milliseconds since the Unix epoch, rounded to a whole number by
 * Convert.ToInt64.
 */
using System;
using System.Security.Cryptography;

public static class TimeAssisstant
{
    public static long GetTime()
    {
        DateTime timeNow = DateTime.Now;

        DateTime timeStandard = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        return Convert.ToInt64((timeNow.ToUniversalTime() - timeStandard).TotalMilliseconds);
    }
}
