/*
 * Null-tolerant string normalisers: each turns null into string.Empty and otherwise returns the
 * input upper-cased by the current culture, copied unchanged, or copied without trailing dots.
 */
using System;
using TorvoTor.PerfectIt.Core.Helpers;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class CaseConverters
    {
        public static string ToUpper(string value)
        {
            return value == null ? string.Empty : value.ToUpper();
        }

        public static string PreserveCase(string value)
        {
            return value == null ? string.Empty : string.Copy(value);
        }

        public static string PreserveCaseAndRemoveTrailingDots(string value)
        {
            // TrimEnd removes every trailing '.', so "etc..." gives "etc".
            return value == null ?  string.Empty :string.Copy(value).TrimEnd('.');
        }
    }
}
