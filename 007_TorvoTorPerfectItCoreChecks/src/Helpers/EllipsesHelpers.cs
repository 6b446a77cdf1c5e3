/*
 * Splits candidate ellipsis matches that span line breaks into the pieces that hold an ellipsis,
 * and marks the open edge of each piece. HandleMatchesWithLineBreaks divides its input in two.
 * Matches without line-break characters pass through unchanged. Matches with them are cut by
 * SplitIfContainsInternalSpacing, and the pieces are then marked with '#' by
 * AddUnBreakingCharsToExposedPeriods. The result lists the unchanged matches first and the marked
 * pieces after them.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using LanguageExt;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using static LanguageExt.Prelude;
using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;

namespace TorvoTor.PerfectIt.Core.Checks.Helpers
{
    public static class EllipsesHelpers
    {
        public static readonly Seq<string> CommonAbbreviationsEndingWithPeriod = Seq(
            "a.m.", "e.g.", "i.e.", "Digest.", "Rep.", "Sess.", "vs.", "etc.", "Dr.", "Mr.", "Miss.", "Ms.", "Mrs.", "Prof.", "Mt.", "Mme.", "Cctld.", "Gtld.");

        /// <summary>
        /// Optional ordinary or non-breaking space between the stops of an ellipsis, before a closing quotation mark.
        /// </summary>
        public const string QuoteNonBreakingSpacesRegexPattern = @"[ \u00A0]?";
        /// <summary>
        /// Same character class as the pattern above: at most one ordinary or non-breaking space,
        /// used on the closing side of a quotation.
        /// </summary>
        public const string QuoteCloseNonBreakingSpacesRegexPattern = @"[ \u00A0]?";

        private static readonly LoggerAdapter Log = Tracer.GetLogger(typeof(EllipsesHelpers));

        public static Seq<string> HandleMatchesWithLineBreaks(this Seq<string> matches)
        {
            // Each match is tested once for each of the two groups, and each group keeps the order
            // of the input.
            var withLinebreaks = matches.Where(i => i.ContainsLineBreakCharacters()).ToSeq();
            var europeanSeqWithoutLineBreaks = matches.Where(i => i.ContainsLineBreakCharacters() is false).ToSeq();

            // A default Seq is empty, so input with no line-break matches gives back the other
            // matches alone.
            var buildingSeq = default(Seq<string>);
            foreach (var item in withLinebreaks)
                buildingSeq = buildingSeq.Concat(SplitIfContainsInternalSpacing(item));

            // Only the pieces from line-break matches get '#' marks; matches without line breaks
            // are never marked.
            var output = europeanSeqWithoutLineBreaks.Concat(AddUnBreakingCharsToExposedPeriods(buildingSeq));
            return output;
        }

        /// <summary>
        /// True when the text holds a paragraph mark, a line feed, a manual line break or a page break.
        /// </summary>
        public static bool ContainsLineBreakCharacters(this string text) => text != null && text.IndexOfAny(new[] { '\r', '\n', '\v', '\f' }) >= 0;

        /// <summary>
        /// Marks at most one edge per piece. A leading space, period or '…' gets '#' in front;
        /// failing that, a trailing one gets '#' after; anything else is left as is. A piece with
        /// both edges only gets the front mark, so " …x." becomes "# …x.".
        /// </summary>
        private static Seq<string> AddUnBreakingCharsToExposedPeriods(Seq<string> i)
        {
            var output = default(Seq<string>);

            // # = unbreakingSpace
            foreach (var item in i)
            {
                if (item.StartsWith(' '.ToString()) || item.StartsWith('.'.ToString()) || item.StartsWith('\u2026'.ToString()))
                    output = output.Add("#" + item);
                else if (item.EndsWith(' '.ToString()) || item.EndsWith('.'.ToString()) || item.EndsWith('\u2026'.ToString()))
                    output = output.Add(item + "#");
                else
                    output = output.Add(item);
            }

            return output;
        }

        /// <summary>
        /// The capturing group keeps each ellipsis character, with its neighbouring spaces and
        /// periods, as a piece of its own. Because &amp;&amp; binds tighter than ||, a piece
        /// survives if it is non-empty and holds '…', or if it has three or more periods. For
        /// example, "end\r…\rstart" splits into "end\r", "…" and "\rstart", and only "…" is kept.
        /// The 500 ms limit makes Regex.Split throw RegexMatchTimeoutException when it runs out.
        /// </summary>
        private static Seq<string> SplitIfContainsInternalSpacing(string i)
        {
            return Regex.Split(i, @"([ \.]*\u2026[ \.]*)", RegexOptions.None, TimeSpan.FromMilliseconds(500))
                .Where(s => TorvoTor.Utilities.StringExtensions.IsNotEmpty(s) && TorvoTor.Utilities.StringExtensions.Contains(s, '\u2026') ||
                            !(Enumerable.Count(s, c => c == '.') < 3))
                .ToSeq();
        }
    }
}
