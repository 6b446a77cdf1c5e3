/*
 * Provides one extension that returns the first word held by a paragraph alignment with
 * surrounding whitespace trimmed, with trace logging around the call.
 */
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Gather.Alignment;

namespace TorvoTor.PerfectIt.Core.Gather.Helpers
{
    public static class ParagraphAlignmentExtensions
    {
        private static readonly LoggerAdapter s_Log = LogManagerAdapter.GetLogger(
            typeof(ParagraphAlignmentExtensions));

        public static string TrimmedFirstWord(this ParagraphAlignment alignment)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582792490), null, new[] { StringTable.Lookup(1582791898) }, new object[] { alignment });
            var sw = Stopwatch.GetTimestamp();
            
            string result;
            
            try
            {
                // A null alignment and a null firstWord both yield an empty string instead of
                // throwing, so callers get a string in every case. Example: " Figure " becomes
                // "Figure".
                result = alignment?.firstWord?.Trim() ?? string.Empty;
            }
            catch (System.Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582792490), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582792490), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
