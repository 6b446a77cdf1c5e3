/*
 * Finds ellipsis fragments in text that differ from a chosen ellipsis style, and packages them
 * into result tables. Each public finder runs a regex over the input and passes the hits through
 * EllipsesHelpers.HandleMatchesWithLineBreaks. It then narrows them with chained filters that drop
 * bracketed, quoted, mid-word and abbreviation cases, and the non-breaking-space finder also trims
 * a trailing word from each hit. UpdatePreferenceResults turns a finished sequence into a matched
 * string, a 1×9 string table and a 1×6 count table, and GetBespokeDescriptionText picks the
 * message text. Every public method logs entry and exit with timestamps, and rethrows any
 * exception after logging it.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using static TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public static class EllipsesPreference
    {
        /// <summary>
        /// One logger shared by every method for its enter and leave tracing.
        /// </summary>
        private static LoggerAdapter Log = GetLogger(typeof(EllipsesPreference));

        public static (string matched, string[,] matches, int[,] counts) UpdatePreferenceResults(
            this Seq<string> matches,
            string styleTip,
            string detailedExplanation,
            StyleResults styleData)
        {
            Log.TraceEnter(nameof(UpdatePreferenceResults),
                null,
                new[] { nameof(matches), nameof(styleTip), nameof(detailedExplanation), nameof(styleData) },
                new object[] { matches, styleTip, detailedExplanation, styleData });
            // The start timestamp is taken after TraceEnter, so each TraceLeave gets the start and
            // end ticks of the call.
            var time = System.Diagnostics.Stopwatch.GetTimestamp();
            (string matched, string[,] matches, int[,] counts) result;

            try
            {
                var matched = string.Empty;
                // The tables have one row: nine text columns and six count columns. Columns 1, 7
                // and 8 of matching, and counts 1 to 4, are never set here, so they stay null or
                // zero.
                var matching = new string[1, 9];
                var counts = new int[1, 6];
                // On an empty sequence the result is an empty matched string with an all-null text
                // table and an all-zero count table.
                if (matches.Any())
                {
                    // Example: matches {"x", "y"} give counts[0,0] = 2, and the joined text "x,y"
                    // goes into columns 0, 2 and 3 and into matched.
                    counts[0, 0] = matches.Count();
                    // Column 5 carries the EllipsesStyle setting read from styleData.
                    counts[0, 5] = StyleDataCheckSettings.GetPreferenceInt(styleData, "EllipsesStyle");
                    matching[0, 0] = string.Join(",", matches);
                    matching[0, 2] = string.Join(",", matches);
                    matching[0, 3] = string.Join(",", matches);
                    matching[0, 4] = string.Empty;
                    matching[0, 5] = styleTip;
                    matching[0, 6] = detailedExplanation;

                    matched = string.Join(",", matches);
                }

                result = (matched, matching, counts);
            }
            catch (Exception ex)
            {
                // Logs the exception as the leave value, then the bare throw rethrows it with its
                // original stack.
                Log.TraceLeave(nameof(UpdatePreferenceResults),
                    null,
                    time,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { nameof(ex) },
                    new object[] { ex });
                throw;
            }

            // On success the leave record carries the whole result tuple.
            Log.TraceLeave(nameof(UpdatePreferenceResults),
                null,
                time,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });
            return result;
        }

        /// <summary>
        /// Collects ellipsis fragments for the non-breaking-space preference, filters out cases the
        /// style should not touch, and trims a trailing word from each survivor.
        /// </summary>
        public static Seq<string> GetRegexMatchesForNonBreakingSpacePreference(this string input)
        {
            Log.TraceEnter(nameof(GetRegexMatchesForNonBreakingSpacePreference),
                null,
                new[] { nameof(input) },
                new object[] { input });
            var time = System.Diagnostics.Stopwatch.GetTimestamp();
            Seq<string> result;
            try
            {
                // Matching ignores case and tries three alternatives. The first is the quote
                // pattern after at least three word characters and a ? or !. The second is one
                // character plus a period or '…' after whitespace, then the quote pattern. The
                // third is an opening curly quote (or the quote pattern), then the quote pattern,
                // the closing pattern and a closing curly quote.
                Seq<string> matches = EllipsesHelpers.HandleMatchesWithLineBreaks(RegexMatchExtensions.GetMatches($@"(?<=\w{{3,}}[?!]){EllipsesHelpers.QuoteNonBreakingSpacesRegexPattern}|(?<=\s)(.)(\.|…){EllipsesHelpers.QuoteNonBreakingSpacesRegexPattern}|(“|“ |{EllipsesHelpers.QuoteNonBreakingSpacesRegexPattern}){EllipsesHelpers.QuoteNonBreakingSpacesRegexPattern}{EllipsesHelpers.QuoteCloseNonBreakingSpacesRegexPattern}(”|”)", input, RegexOptions.IgnoreCase));

                // Only hits with at least three periods or a '…' survive, so "a . b" is dropped.
                // The later filters remove unopened closing brackets, text such as "e.g" with a
                // period between word characters, and hits where the styled ellipsis already
                // touches a bracket or quotation mark.
                Seq<string> replacements = matches.Filter(i => i.Count(c => c == '.') >= 3 || i.Contains('…'))
                    .ExcludeUnopenedClosingBrackets('[', ']')
                    .ExcludeUnopenedClosingBrackets('(', ')')
                    // Get rid of regex matches that are in the middle of a word
                    .Filter(i => !Regex.IsMatch(i, @"\w\.\w"))
                    .Filter(i => i.DoesNotContain($@"{EllipsesStyles.EllipsisNonBreakingSpace}("))
                    .Filter(i => i.DoesNotContain($@"{EllipsesStyles.EllipsisNonBreakingSpace}["))
                    .Filter(i => i.DoesNotContain($@" [{EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle}] "))
                    .Filter(x => x.DoesNotContain($@" ({EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle}) "))
                    .Filter(y => y.DoesNotContain($@"{EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle}"""))
                    .Filter(i => i.DoesNotContain($@"{EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle}'"))
                    .Filter(i => i.DoesNotContain($@"{EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle}”"))
                    .Filter(i => i.DoesNotContain($@"{EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle}’"))
                    .Filter(i => i.DoesNotContain($@"""{EllipsesStyles.EllipsisNonBreakingSpaceAfterOpeningQuotationStyle}"))
                    .Filter(i => i.DoesNotContain($@"'{EllipsesStyles.EllipsisNonBreakingSpaceAfterOpeningQuotationStyle}"))
                    .Filter(i => i.DoesNotContain($@"“{EllipsesStyles.EllipsisNonBreakingSpaceAfterOpeningQuotationStyle}"))
                    .Filter(i => i.DoesNotContain($@"‘{EllipsesStyles.EllipsisNonBreakingSpaceAfterOpeningQuotationStyle}"));

                // The replacement is a full stop directly before the spaced non-breaking ellipsis,
                // so only abbreviation or digit hits containing that full stop are dropped.
                result = replacements.IgnoreNonBreakingSpacePreferenceForCommonAbbreviations($".{EllipsesStyles.EllipsisNonBreakingSpace}")
                    .TrimTrailingWords();
            }
            catch (Exception ex)
            {
                Log.TraceLeave(nameof(GetRegexMatchesForNonBreakingSpacePreference),
                    null,
                    time,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { nameof(ex) },
                    new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(GetRegexMatchesForNonBreakingSpacePreference),
                null,
                time,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });
            return result;
        }

        /// <summary>
        /// A hit is dropped only when it contains replacement and also either starts with an entry
        /// of CommonAbbreviationsEndingWithPeriod or matches a digit run followed by any single
        /// character and whitespace. Hits without replacement always pass.
        /// </summary>
        static Seq<string> IgnoreNonBreakingSpacePreferenceForCommonAbbreviations(this Seq<string> input, string replacement)
        {
            return input.Filter(i =>
                {
                    var s = i;
                    // Only the hit is upper-cased, so an entry's letters must be upper case for
                    // the prefix test to match.
                    return !EllipsesHelpers.CommonAbbreviationsEndingWithPeriod.Any(t => s.ToUpper().StartsWith(t)) ||
                           !s.Contains(replacement);
                }).Filter(i => !Regex.IsMatch(i, @"\d+(.)\s")
                    || !i.Contains(replacement));
        }

        static Seq<string> ExcludeUnopenedClosingBrackets(this Seq<string> input, char opening, char closing)
        {
            Seq<string> unopened = input.Where(i => i.Contains($"{EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle}{closing}") && i.DoesNotContain(opening.ToString()));
            // When nothing qualifies, the input sequence is returned unchanged.
            if (!unopened.Any())
            {
                return input;
            }

            return input.Except(unopened).ToSeq();
        }

        /// <summary>
        /// Applies TrimTrailingWord to each hit, keeping order and count.
        /// </summary>
        static Seq<string> TrimTrailingWords(this Seq<string> input)
        {
            return input.Map(i => TrimTrailingWord(i));
        }

        /// <summary>
        /// Strips a final word that follows a plain space, but only when the character before that
        /// space is a letter or digit.
        /// </summary>
        static string TrimTrailingWord(string input)
        {
            // Starting at -1 makes length, after counting the trailing letters and the one
            // separator, equal the distance from the last index back to the separator.
            var length = -1;
            // Characters that are neither letters nor a space or punctuation mark are passed over
            // without being counted.
            for (var index = input.Length - 1; index >= 0; index--)
            {
                if (TorvoTor.Utilities.CharExtensions.IsLetter(input[index]))
                {
                    length++;
                }

                if (input[index] == ' ' || TorvoTor.PerfectIt.Core.Helpers.CharExtensions.IsAnyPunctuationMark(input[index]))
                {
                    length++;
                    break;
                }
            }

            // Example: "stop here" (length 9) counts four letters and then the space, giving
            // length 4 and spaceIndex 4. Since input[4] is a space and input[3] is 'p', the result
            // is "stop".
            var spaceIndex = input.Length - 1 - length;
            // Nothing is trimmed when the scan found no separator before index 1, when the
            // separator is not a plain space, or when a non-alphanumeric such as the final period
            // of an ellipsis precedes it. An empty string also passes through unchanged.
            if (length > -1 && input.Length > length && spaceIndex > 0 && input[spaceIndex] == ' ' && char.IsLetterOrDigit(input[spaceIndex - 1]))
            {
                input = input.Substring(0, spaceIndex);
            }

            return input;
        }

        /// <summary>
        /// Finds a period or '…' between two quote-pattern parts followed by a full stop. It then
        /// drops abbreviation and digit hits containing ". … ", and hits where a spaced '…' is
        /// followed by a bracket.
        /// </summary>
        public static Seq<string> GetRegexMatchesForEllipsisSymbolPreference(this string input)
        {
            Log.TraceEnter(nameof(GetRegexMatchesForEllipsisSymbolPreference),
                null,
                new[] { nameof(input) },
                new object[] { input });
            var time = System.Diagnostics.Stopwatch.GetTimestamp();
            Seq<string> result;
            try
            {
                Seq<string> matches = EllipsesHelpers.HandleMatchesWithLineBreaks(RegexMatchExtensions.GetMatches($@"{EllipsesHelpers.QuoteNonBreakingSpacesRegexPattern}(\.|…){EllipsesHelpers.QuoteNonBreakingSpacesRegexPattern}\.", input, RegexOptions.IgnoreCase));

                //To avoid fixing a match that's already being fixed inside "Spaces inside square brackets"
                result = matches.IgnoreNonBreakingSpacePreferenceForCommonAbbreviations($"{'.'}{' '}…{' '}")
                    .Filter(i => i.DoesNotContain($"{' '}…{' '}("))
                    .Filter(i => i.DoesNotContain($"{' '}…{' '}["));
            }
            catch (Exception ex)
            {
                Log.TraceLeave(nameof(GetRegexMatchesForEllipsisSymbolPreference),
                    null,
                    time,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { nameof(ex) },
                    new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(GetRegexMatchesForEllipsisSymbolPreference),
                null,
                time,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });
            return result;
        }

        /// <summary>
        /// Uses the singular resource only when count is 1. Any other count, including 0 or a
        /// negative value, is formatted into the plural resource.
        /// </summary>
        public static string GetBespokeDescriptionText(int count)
        {
            Log.TraceEnter(nameof(GetBespokeDescriptionText), null,
                new[] { nameof(count) },
                new object[] { count });
            var time = System.Diagnostics.Stopwatch.GetTimestamp();
            string result;

            try
            {
                result = count == 1 ? Resources.EllipsesBespokeDescription1 : string.Format(Resources.EllipsesBespokeDescription, count);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(nameof(GetBespokeDescriptionText), null, time, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) },
                    new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(GetBespokeDescriptionText), null, time, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null },
                new object[] { result });
            return result;
        }
    }
}
