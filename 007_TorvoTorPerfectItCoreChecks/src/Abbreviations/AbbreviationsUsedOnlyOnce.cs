/*
 * Implements the abbreviation-used-only-once check on AbbreviationsBase. It offers no fix text and
 * no option button, shows a fixed instruction line, and builds its summary from the issue's
 * abbreviation and definition. FilterLocationBeforeGroup screens each regex match before grouping:
 * it returns true for matches with no capitals and widens a match sitting directly inside brackets
 * to include them. WrapOldResult maps a legacy TestData row onto the Issue by column and blanks
 * the button texts and style tip. Every override traces its entry and logs, then rethrows, any
 * exception.
 */
using System;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    public class AbbreviationsUsedOnlyOnce : AbbreviationsBase
    {
        /// <summary>
        /// Ties this check to the AbbrevUsedOnlyOnce check type; the matching analyzer class passes
        /// the same type to its own base.
        /// </summary>
        public AbbreviationsUsedOnlyOnce() : base(Configuration.CheckTypes.AbbrevUsedOnlyOnce) { }

        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AbbreviationsUsedOnlyOnce));

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            using (log.TraceEnter(new Params { { nameof(spellingService), spellingService }, { nameof(locationType), locationType }, { nameof(draftData), draftData }, { nameof(textResult), textResult }, { nameof(oldWord), oldWord }, { nameof(locationIndex), locationIndex } }))
            {
                try
                {
                    // This check offers no replacement text, so every location gets an empty fix
                    // string.
                    return string.Empty;
                }
                catch (Exception e)
                {
                    // Logs the exception and rethrows with a bare throw, so callers still get the
                    // original exception and stack trace.
                    log.TraceException(e);
                    throw;
                }
            }
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            using (log.TraceEnter(new Params { { nameof(locationType), locationType }, { nameof(draftData), draftData }, { nameof(textResult), textResult }, { nameof(oldWord), oldWord }, { nameof(fixWord), fixWord } }))
            {
                try
                {
                    return string.Empty;
                }
                catch (Exception e)
                {
                    log.TraceException(e);
                    throw;
                }
            }
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            using (log.TraceEnter(new Params { { nameof(locationType), locationType }, { nameof(locationIndex), locationIndex }, { nameof(draftData), draftData }, { nameof(textResult), textResult }, { nameof(oldWord), oldWord }, { nameof(fixWord), fixWord } }))
            {
                try
                {
                    // The instruction is a fixed literal rather than a resource string, and it
                    // ignores the word, fix and location arguments.
                    return "Star counts as 1 mention. Select an option:";
                }
                catch (Exception e)
                {
                    log.TraceException(e);
                    throw;
                }
            }
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            using (log.TraceEnter(new Params { { nameof(textResult), textResult } }))
            {
                try
                {
                    // Fills the resource template with the abbreviation as argument 0 and the
                    // definition as argument 1; both are set in WrapOldResult.
                    return string.Format(Resources.AbbreviationChecksResources.AbbreviationChecksDescriptionsUsedOnlyOnce, textResult.AbbreviationText, textResult.DefinitionText);
                }
                catch (Exception e)
                {
                    log.TraceException(e);
                    throw;
                }
            }
        }

        public override bool FilterLocationBeforeGroup(TestData testResults, Match oMatch, string strToTestUpper, ParagraphInfo paragraph, string paragraphText, ref ServerRangeBuilder serverRange)
        {
            using (log.TraceEnter(new Params { { nameof(testResults), testResults }, { nameof(oMatch), oMatch }, { nameof(strToTestUpper), strToTestUpper }, { nameof(paragraph), paragraph }, { nameof(paragraphText), paragraphText }, { nameof(serverRange), serverRange } }))
            {
                try
                {
                    // A match whose text equals its lowercase form, such as "abc" or "123", has no
                    // capitals and returns true at once, without looking at its surroundings.
                    if (serverRange.rangeText == serverRange.rangeText.ToLower()) return true;

                    // Cleaned text just before and just after the match, fetched with counts 2 and
                    // 1; these decide whether the match sits directly inside brackets.
                    var beforeTextCleaned = serverRange.GetBeforeAnswerText(2, true);
                    var afterTextCleaned = serverRange.GetAfterAnswerText(1, true);

                    var withCapDef = beforeTextCleaned + serverRange.rangeText + afterTextCleaned;

                    // The range is widened only when the match is wrapped exactly in the open- and
                    // close-bracket texts and the combined text has no space past index 0. A space
                    // at index 0 still passes because the test is <= 0.
                    if ((afterTextCleaned == StringLookups.CLOSE_BRACKET_TEXT) && (beforeTextCleaned == StringLookups.OPEN_BRACKET_TEXT) && (withCapDef.LastIndexOf(StringLookups.SPACE_TEXT) <= 0))
                    {
                        // The match's document index minus the paragraph start gives its offset
                        // within the paragraph, which is moved back 2 to cover the preceding text.
                        // For example, a match at 120 in a paragraph starting at 100 gives a start
                        // of 18. Because serverRange is a ref parameter, the caller sees the new
                        // range.
                        serverRange = new ServerRangeBuilder(oMatch.Index - paragraph.StartIndex - 2, paragraphText, withCapDef);
                    }

                    // Returns false whether or not the range was widened; only the no-capitals
                    // case returns true.
                    return false;
                }
                catch (Exception e)
                {
                    log.TraceException(e);
                    throw;
                }
            }
        }

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            using (log.TraceEnter(new Params { { nameof(newResult), newResult }, { nameof(oldResult), oldResult }, { nameof(oldArrayIndex), oldArrayIndex } }))
            {
                try
                {
                    // The base wrapping runs first, so the assignments below take effect after it.
                    base.WrapOldResult(newResult, oldResult, oldArrayIndex);

                    //Abbreviation:DefinitionText
                    newResult.AbbreviationText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 2);
                    // Column 2 is read as the abbreviation and column 3 as the definition, the
                    // reverse of the before-definition check, so the two column mappings are not
                    // interchangeable.
                    newResult.DefinitionText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);


                    // Internal phrases are wrapped before the button texts and style tip are
                    // cleared, so the empty values below are what the issue ends up with.
                    WrapOldResultInternalPhrases(newResult, oldResult, oldArrayIndex);

                    //Turn off button text and style tip etc
                    newResult.DefaultBottomOptionButtonText = string.Empty;
                    newResult.DefaultTopOptionButtonText = string.Empty;
                    newResult.StyleTip = string.Empty;

                    return newResult;
                }
                catch (Exception e)
                {
                    log.TraceException(e);
                    throw;
                }
            }
        }
    }
}
