/*
 * Supplies the capitalisation-specific text for list checks: the fix that changes the case of a
 * word's first letter, the case names shown on the option buttons, and the sentence that
 * summarises an issue. WrapOldResult turns a legacy TestData row into an Issue by reading its fix
 * codes and bespoke flag. It then calls GetOptionButtonString, so the codes it sets decide which
 * case names appear. GetResultSummaryString later reads the button texts back from the first main
 * location and picks its wording by check type and by the main and reverse location counts.
 */
using System;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using LanguageExt;
using Newtonsoft.Json.Linq;
using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    /// <summary>
    /// Shared base for the capitalisation list checks; the CheckType passed in selects the
    /// description used in summaries.
    /// </summary>
    public class Caps : BulletsAndListsBase
    {
        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof (Caps));

        public Caps(CheckType checkType) : base(checkType)
        {
            // The base constructor runs before this body, so an exception from it is not traced;
            // the empty try block means the body only traces entry and exit.
            _log.TraceEnter(checkType);

            try
            {

            }

            catch (Exception lol)
            {
                _log.TraceLeave(lol);
                throw;
            }

            _log.TraceLeave();
        }

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            _log.TraceEnter(spellingService, locationType, draftData, textResult, oldWord, locationIndex);
            
            try
            {
                string fixedWord;

                fixedWord = oldWord;

                // Capitalising or doing sentence case
                Option<int> tmpOption = fixedWord.GetIndexOfFirstLetter();

                // Match returns the word with the case of its first letter changed, or the word
                // unchanged when GetIndexOfFirstLetter finds no index.
                string optionString = tmpOption.Match(i => fixedWord.ChangeCaseOfCharacterAtIndex(i), fixedWord);

                fixedWord = optionString;

                _log.TraceLeave(fixedWord);

                return fixedWord;
            }

            catch (Exception lol)
            {
                _log.TraceLeave(lol);
                throw;
            }
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            _log.TraceEnter(locationType, draftData, textResult, oldWord, fixWord);
            
            try
            {

            string optionString;
            WordsForCase wordsCaps = new WordsForCase();

            // The case names are indexed by the issue's fix codes, which WrapOldResult copies from
            // the legacy row. A code outside the array's range throws here, and the exception is
            // traced and rethrown.
            string[] arrStdCaps = wordsCaps.arrNameCaps();

            // Main locations use FixCode and reverse locations ReverseFixCode; for a bespoke issue
            // FixCode holds the column 4 code.
            if (locationType.IsMain)
            {
                optionString = arrStdCaps[textResult.FixCode];
            }

            else
            {
                optionString = arrStdCaps[textResult.ReverseFixCode];
            }

            _log.TraceLeave(optionString);

            return optionString;
            }

            catch (Exception lol)
            {
                _log.TraceLeave(lol);
                throw;
            }
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            _log.TraceEnter(locationType, locationIndex, draftData, textResult, oldWord, fixWord);

            try
            {
                string strText = string.Empty;

                _log.TraceLeave(strText);

                return strText;
            }

            catch (Exception lol)
            {
                _log.TraceLeave(lol);
                throw;
            }
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            _log.TraceEnter(textResult);
            
            try
            {
                // Index 0 requires at least one main location; its top and bottom button texts
                // feed both sentence forms below.
                string strTopOptionTest = textResult.MainLocations[0].TopOptionButtonText;
                string strBottomOptionTest = textResult.MainLocations[0].BottomOptionButtonText;

                // Null texts become empty so the ToLower calls below cannot throw.
                if (string.IsNullOrEmpty(strTopOptionTest))
                {
                    strTopOptionTest = string.Empty;
                }

                if (string.IsNullOrEmpty(strBottomOptionTest))
                {
                    strBottomOptionTest = string.Empty;
                }

                string strCheckName = CheckType == CheckTypes.CapWithinANoList
                    ? BulletsAndListsResources.DescriptionWithinNoList
                    : BulletsAndListsResources.DescriptionAfterNoList;

                // Each count picks singular or plural wording: a count of 1 gives the single form,
                // and 2 or more gives the multiple form. For example, 1 reverse and 3 main
                // locations give single reverse wording and multiple main wording.
                string strRevS = textResult.ReverseLocationsCount > 1 ? BulletsAndListsResources.LocationStringMultiple : BulletsAndListsResources.LocationStringSingle;
                string strMainS = textResult.MainLocationsCount > 1 ? BulletsAndListsResources.LocationStringMultiple : BulletsAndListsResources.LocationStringSingle;

                string strRevS2 = textResult.ReverseLocationsCount > 1 ? BulletsAndListsResources.IssueStringMultiple : BulletsAndListsResources.IssueStringSingle;
                string strMainS2 = textResult.MainLocationsCount > 1 ? BulletsAndListsResources.IssueStringMultiple : BulletsAndListsResources.IssueStringSingle;

                string strTextResult;

                // A non-bespoke issue with reverse locations reports both counts, each with its
                // option text. Any other issue, bespoke ones included, states the expected case
                // first and reports only the main count.
                if (textResult.ReverseLocationsCount > 0 && !textResult.Bespoke)
                {
                    strTextResult = textResult.ReverseLocationsCount +
                                    strRevS + BulletsAndListsResources.BothStringSingle + strCheckName + strRevS2
                                    + BulletsAndListsResources.OptionString + strTopOptionTest.ToLower() + BulletsAndListsResources.BothStringMultiple +
                                    textResult.MainLocationsCount + strMainS + strMainS2 +
                                    BulletsAndListsResources.OptionString + strBottomOptionTest.ToLower() +
                                    BulletsAndListsResources.BothStringSuffix;
                }

                else
                {
                    strTextResult = BulletsAndListsResources.ShouldBeLower + strCheckName +
                                    BulletsAndListsResources.ShouldBeUpper + BulletsAndListsResources.OptionString +
                                    strTopOptionTest.ToLower() + BulletsAndListsResources.BothStringMultiple +
                                    textResult.MainLocationsCount + strMainS + strMainS2 +
                                    BulletsAndListsResources.OptionString + strBottomOptionTest.ToLower() +
                                    BulletsAndListsResources.BothStringSuffix;
                }

                _log.TraceLeave(strTextResult);

                return strTextResult;
            }

            catch (Exception lol)
            {
                _log.TraceLeave(lol);
                throw;
            }
        }

        public override int[] TransformParagraphsToTestSpecific(int[] paragraphTypes)
        {
            _log.TraceEnter(paragraphTypes);
            
            try
            {

            // Fills a new array rather than changing the input in place, so the caller's paragraph
            // types stay as they were.
            int[] arrParagraphTypes;

            arrParagraphTypes = new int[paragraphTypes.Length];

            for (int i = 0; i <= paragraphTypes.GetUpperBound(0); i++)
            {
                // Forced main paragraphs count as ordinary main paragraphs for this check:
                // [parForcedMain, t] becomes [parMain, t] for any other type t. An empty array
                // yields an empty array.
                if (paragraphTypes[i] == (int)ParaTypes.parForcedMain)
                {
                    arrParagraphTypes[i] = (int)ParaTypes.parMain;
                }

                else
                {
                    arrParagraphTypes[i] = paragraphTypes[i];
                }
            }

            _log.TraceLeave(arrParagraphTypes);

            return arrParagraphTypes;
            }

            catch (Exception lol)
            {
                _log.TraceLeave(lol);
                throw;
            }
        }

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            _log.TraceEnter(newResult, oldResult, oldArrayIndex);
            
            try
            {

            // The base call runs first, so the codes and texts set below overwrite any values it
            // gave these properties.
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);

            // Column 2 of the legacy row holds the main fix code and column 1 the reverse fix
            // code.
            newResult.FixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2);
            newResult.ReverseFixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 1);

            // New bespoke part
            if (oldResult.arrResultsCount[oldArrayIndex, 4] > 0)
            {
                // A positive value in column 4 marks a bespoke result. Its code replaces the
                // column 2 fix code, and column 3 of the string table becomes the style tip.
                newResult.Bespoke = true;

                newResult.FixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 4);
                newResult.StyleTip = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);
            }

            // Button defaults are computed only after the codes are final, so a bespoke issue
            // shows the name for its column 4 code. GetOptionButtonString does not read the null
            // draft data or the empty words.
            newResult.DefaultTopOptionButtonText = GetOptionButtonString(LocationTypes.Main, null, newResult, string.Empty, string.Empty);

            // Bespoke issues get an empty bottom button text and skip the reverse-code lookup.
            newResult.DefaultBottomOptionButtonText = newResult.Bespoke ? string.Empty : GetOptionButtonString(LocationTypes.Reverse, null, newResult, string.Empty, string.Empty);

            _log.TraceLeave(newResult);

            return newResult;
            }

            catch (Exception lol)
            {
                _log.TraceLeave(lol);
                throw;
            }
        }
    }
}
