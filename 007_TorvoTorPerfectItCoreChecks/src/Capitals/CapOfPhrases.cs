/*
 * Implements the phrase-capitalisation check on top of CapitalsBase and covers four steps:
 * remapping paragraph-type codes before testing, deciding whether a match in a heading passes
 * filtering, converting a legacy TestData row into an Issue, and validating a style choice. Fields
 * that WrapOldResult sets, such as Bespoke, decide which form of message GetResultSummaryString
 * builds. Each method traces entry and exit through the shared static logger and rethrows any
 * exception after logging it.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.DataTypes;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Checks.Capitals
{
    public class CapOfPhrases : CapitalsBase
    {
        public CapOfPhrases() : base(Configuration.CheckTypes.CapOfPhrases) { }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof (CapOfPhrases));

        /// <summary>
        /// Builds the message from fixed fragments joined with the found texts and their location
        /// counts. For each count it picks one of two suffix fragments depending on whether that
        /// count exceeds 1.
        /// </summary>
        public override string GetResultSummaryString(TorvoTor.PerfectIt.Core.DataTypes.Issue textResult)
        {
            logger.TraceEnter(j.fj(-709436326), null, new[] { j.fj(-709438823) }, new object[] { textResult });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // str follows the main count and suffix follows the reverse count. A count of 0 or
                // 1 gets the second fragment, so MainLocationsCount 3 with ReverseLocationsCount 1
                // uses the first fragment for main and the second for reverse.
                var str = textResult.MainLocationsCount > 1 ? j.fj(-709434271) : j.fj(-709434283);
                var suffix = textResult.ReverseLocationsCount > 1 ? j.fj(-709434271) : j.fj(-709434283);
                string result;
                // The two-text form is used only when reverse locations exist and the issue is not
                // bespoke. A bespoke issue gets the single-text form even if it has reverse
                // locations.
                if (textResult.ReverseLocationsCount > 0 && !textResult.Bespoke)
                {
                    result = j.fj(-709434260) + textResult.MainTextFound + j.fj(-709434245) + textResult.ReverseTextFound + j.fj(-709434362) + textResult.MainTextFound + j.fj(-709434351) + textResult.MainLocationsCount.ToString() + str + j.fj(-709434335) + textResult.ReverseTextFound + j.fj(-709434351) + textResult.ReverseLocationsCount.ToString() + suffix + j.fj(-709434324);
                }
                else
                {
                    result = j.fj(-709434260) + textResult.MainTextFound + j.fj(-709434311) + textResult.MainLocationsCount.ToString() + str + j.fj(-709434324);
                }
                logger.TraceLeave(j.fj(-709436326), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
                return result;
            }
            catch (System.Exception ex)
            {
                logger.TraceLeave(j.fj(-709436326), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }

        /// <summary>
        /// Returns true only for a match in a heading paragraph whose words all start with an
        /// upper-case letter. Even then, the matched text must contain lower-case letters, or, if
        /// it is all capitals, the surrounding text must be all capitals too.
        /// </summary>
        public override bool FilterLocationBeforeGroup(TorvoTor.PerfectIt.Core.DataTypes.TestData testResults, System.Text.RegularExpressions.Match oMatch, string strToTestUpper, TorvoTor.PerfectIt.Core.DataTypes.Wrappers.ParagraphInfo paragraph, string paragraphText, ref ServerRangeBuilder serverRange)
        {
            logger.TraceEnter(j.fj(-709434135), null, new[] { j.fj(-709436290), j.fj(-709436404), j.fj(-709434154), j.fj(-709436213), j.fj(-709436197), j.fj(-709436285) }, new object[] { testResults, oMatch, strToTestUpper, paragraph, paragraphText, serverRange });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                var oneLine = true;
                // Split with an empty separator array splits on white space. Runs of spaces leave
                // empty entries, which the IsNullOrEmpty test skips.
                var strArray = serverRange.rangeText.Split(new char[0]);
                for (var index = 0; index < strArray.Length; ++index)
                {
                    // The loop stops at the first word whose first character fails IsUppercase, so
                    // oneLine stays true only when every word starts with a capital.
                    if (!string.IsNullOrEmpty(strArray[index]) && !TorvoTor.Utilities.CharExtensions.IsUppercase(System.Linq.Enumerable.First<char>(strArray[index])))
                    {
                        oneLine = false;
                        break;
                    }
                }
                bool result;
                if (!oneLine || !paragraph.Heading)
                {
                    result = false;
                }
                else if (strToTestUpper.ToUpper() != strToTestUpper)
                {
                    result = true;
                }
                else
                {
                    // For an all-capitals match, the before and after text (both fetched with 3
                    // and false) is joined. The match is accepted only if that joined text is
                    // unchanged by ToUpper.
                    var str = serverRange.GetBeforeAnswerText(3, false) + serverRange.GetAfterAnswerText(3, false);
                    result = str.ToUpper() == str;
                }
                // serverRange is passed by ref and logged on exit, but this method only reads it.
                logger.TraceLeave(j.fj(-709434135), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null, j.fj(-709436285) }, new object[] { result, serverRange });
                return result;
            }
            catch (System.Exception ex)
            {
                logger.TraceLeave(j.fj(-709434135), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }

        /// <summary>
        /// Code 31 becomes 12, and codes 32, 34 and 35 become 10; all others are copied. So [31,
        /// 35, 8] yields [12, 10, 8] in a new array of the same length.
        /// </summary>
        public override int[] TransformParagraphsToTestSpecific(int[] paragraphTypes)
        {
            logger.TraceEnter(j.fj(-709431096), null, new[] { j.fj(-709431243) }, new object[] { paragraphTypes });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                var numArray = new int[paragraphTypes.Length];
                for (var index = 0; index <= paragraphTypes.GetUpperBound(0); ++index)
                {
                    switch (paragraphTypes[index])
                    {
                        case 31:
                            numArray[index] = 12;
                            continue;
                        case 32:
                        case 34:
                        case 35:
                            numArray[index] = 10;
                            continue;
                        default:
                            numArray[index] = paragraphTypes[index];
                            continue;
                    }
                }
                var result = numArray;
                logger.TraceLeave(j.fj(-709431096), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
                return result;
            }
            catch (System.Exception ex)
            {
                logger.TraceLeave(j.fj(-709431096), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }

        public override TorvoTor.PerfectIt.Core.DataTypes.Issue WrapOldResult(TorvoTor.PerfectIt.Core.DataTypes.Issue newResult, TorvoTor.PerfectIt.Core.DataTypes.TestData oldResult, int oldArrayIndex)
        {
            logger.TraceEnter(j.fj(-709437064), null, new[] { j.fj(-709437116), j.fj(-709437100), j.fj(-709437084) }, new object[] { newResult, oldResult, oldArrayIndex });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Bespoke is decided before the base conversion runs, from column 3 of the counts
                // row, where any positive count marks it. CapOfHeadings, by contrast, sets Bespoke
                // after the base call.
                newResult.Bespoke = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 3) > 0;
                base.WrapOldResult(newResult, oldResult, oldArrayIndex);
                // The null-conditional calls leave the upper-case copies null, instead of
                // throwing, when the found text is null.
                newResult.MainTextFoundUCase = newResult.MainTextFound?.ToUpper();
                newResult.ReverseTextFoundUCase = newResult.ReverseTextFound?.ToUpper();
                GetMostLowercaseVersion(newResult, true);
                // The internal phrase count comes from column 2 of the counts table, and the
                // matching phrases from column 2 of the string table, both at row oldArrayIndex.
                // The caps phrase list is copied from the whole TestData rather than from a row.
                newResult.CountInternalPhrases = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2);
                newResult.InternalPhrases = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 2);
                newResult.PhrasesInCaps = oldResult.strPhrasesInCaps;
                var result = newResult;
                logger.TraceLeave(j.fj(-709437064), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
                return result;
            }
            catch (System.Exception ex)
            {
                logger.TraceLeave(j.fj(-709437064), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }

        public override LanguageExt.Validation<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleChoice> Validate(TorvoTor.PerfectIt.DataTypes.Styles.StyleChoice choice)
        {
            logger.TraceEnter(j.fj(-709433492), null, new[] { j.fj(-709433503) }, new object[] { choice });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                LanguageExt.Validation<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleChoice> result;
                // An ignored choice is checked only for a search term, while any other choice is
                // checked for a replacement term.
                if (!choice.Ignore)
                    result = TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.CommonValidators.ShouldHaveReplaceTerm(choice);
                else
                    result = TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.CommonValidators.ShouldHaveSearchTerm(choice);
                logger.TraceLeave(j.fj(-709433492), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
                return result;
            }
            catch (System.Exception ex)
            {
                logger.TraceLeave(j.fj(-709433492), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }
    }
}
