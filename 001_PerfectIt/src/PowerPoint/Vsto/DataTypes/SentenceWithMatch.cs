/*
 * Holds a sentence's text, its start and end positions, and the IRange of a match inside it. The
 * public constructor leaves Text and RangeMatch null and both positions 0. Empty instead gives an
 * empty string with a null match, and builds a new instance on each access.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using static PerfectId.Logging.Attributes;

namespace PerfectIt.PowerPoint.Vsto.DataTypes
{
    public class SentenceWithMatch {
        public IRange RangeMatch { get; private set; }
        public string Text { get; private set; }
        public int RangeStart { get; private set; }
        public int RangeEnd { get; private set; }

        private SentenceWithMatch(string text, int rangeStart, int rangeEnd, IRange rangeMatch)
        {
            Text = text;
            RangeStart = rangeStart;
            RangeEnd = rangeEnd;
            RangeMatch = rangeMatch;
        }

        public SentenceWithMatch()
        {
        }

        [AutoTrace(LogOperatorResults.Always)]
        public static SentenceWithMatch New(string text, int rangeStart, int rangeEnd, IRange rangeMatch)
            => new(text, rangeStart, rangeEnd, rangeMatch);

        [AutoTrace(LogOperatorResults.Always)]
        public static SentenceWithMatch Empty => new(string.Empty, 0, 0, null!);
    }
}
