/*
 * Converts between DateTime values and Unix epoch counts of seconds or milliseconds.
 */
using System;

namespace TorvoTor.Utilities
{
  public static class EpochDateTimeExtensions
  {
    public static readonly DateTime BaseEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Convert.ToInt64 rounds rather than truncates, e.g. 1.6 elapsed seconds gives 2.
    /// </summary>
    public static long ToEpoch(this DateTime value) => Convert.ToInt64(ElapsedSinceEpoch(value).TotalSeconds);

    public static long ToEpochMilliseconds(this DateTime value) => Convert.ToInt64(ElapsedSinceEpoch(value).TotalMilliseconds);

    private static TimeSpan ElapsedSinceEpoch(DateTime value) => value - BaseEpoch;

    /// <summary>
    /// Results have Kind Utc, taken from BaseEpoch.
    /// </summary>
    public static DateTime FromEpoch(this long value) => BaseEpoch.AddSeconds(value);

    public static DateTime FromEpochMilliseconds(this long value) => BaseEpoch.AddMilliseconds(value);
  }
}
