/*
 * Labels text by the first dash kind found, checking for an en dash, then a hyphen, then an em
 * dash, and appends the label in brackets. Text holding both an en dash and a hyphen is labelled
 * "en dash"; text with none is returned unchanged.
 */
using System;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using TorvoTor.Utilities;

using static LanguageExt.Prelude;
#nullable enable

namespace PerfectIt.Helpers
{
    public static class DashHelpers
    {
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(DashHelpers));

        public static string AppendDashType(this string text)
        {
            var dashType = text.GetDashType();
            return dashType.Match(dash => text += $" [with {dash}]", () => text);
        }

        public static Option<string> GetDashType(this string text)
        {
            if (text.Contains('–'))
            {
                return "en dash";
            }

            if (text.Contains('-'))
            {
                return "hyphen";
            }

            if (text.Contains('—'))
            {
                return "em dash";
            }

            return None;
        }
    }
}
