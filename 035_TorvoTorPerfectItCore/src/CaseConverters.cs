/*
 * Turns a possibly null string into an output string, with null always giving an empty string
 * rather than an exception.
 */
using System;

namespace TorvoTor.PerfectIt.Core
{
    public static class CaseConverters
    {
        public static string ToUpper(string value)
        {
            if (value == null)
                return String.Empty;

            return value.ToUpper();
        }

        public static string PreserveCase(string value)
        {
            if (value == null)
                return String.Empty;

            return String.Copy(value);
        }

        public static string PreserveCaseAndRemoveTrailingDots(string value)
        {
            if (value == null)
                return String.Empty;

            // TrimEnd removes every trailing dot, not just one, so "etc.." becomes "etc".
            return String.Copy(value).TrimEnd('.');
        }
    }
}
