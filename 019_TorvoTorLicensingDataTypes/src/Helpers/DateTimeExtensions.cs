/*
 * Date helpers for culture-specific formatting and for fractional day differences.
 */
using System;
using System.Globalization;

namespace TorvoTor.Licensing.DataTypes.Helpers
{
    public static class DateTimeExtensions
    {
        public static string AsCulturedString(this DateTime dateTime, string culture = "en-GB")
        {
            CultureInfo ci = new CultureInfo(culture);
            return dateTime.ToString(ci);
        }

        public static double DaysUntil(this DateTime target)
        {
            DateTime now = DateTime.Now;
            return DaysUntil(target, now);
        }
        
        public static double DaysUntil(this DateTime target, DateTime source)
        {
            // The result is fractional and signed: a target of 3 Jan 12:00 against a source of 1
            // Jan 00:00 gives 2.5, and a target in the past gives a negative value.
            TimeSpan diff = target.Subtract(source);
            return diff.TotalDays;
        }
    }
}
