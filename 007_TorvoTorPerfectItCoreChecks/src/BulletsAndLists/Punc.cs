/*
 * Supplies the punctuation-specific text for list checks: the fix that replaces or adds the
 * closing punctuation of a list item, the punctuation names shown on the option buttons, and the
 * summary sentence. WrapOldResult turns a legacy TestData row into an Issue, setting the main and
 * reverse fix codes and the bespoke flag before it computes the default button texts. GetFixString
 * and GetOptionButtonString index their arrays with those same codes, so one code selects both the
 * symbol applied and the name shown.
 */
using System;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using LanguageExt;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    /// <summary>
    /// Shared base for the punctuation list checks; the CheckType passed in chooses the within-list
    /// or after-list description.
    /// </summary>
    public class Punc : BulletsAndListsBase
    {
        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof (Punc));

        public Punc(CheckType checkType) : base(checkType)
        {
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
            string strFix;

                strFix = string.Empty;

                PunctuationSigns lists = new PunctuationSigns();
                var arrStdPunc = lists.PunctuationSymbols(true);

                if (locationType.IsMain)
                {
                    // Main locations take FixCode and reverse locations ReverseFixCode. A code
                    // outside the array's range throws, and the exception is traced and rethrown.
                    strFix = arrStdPunc[textResult.FixCode];
                }

                else
                {
                    strFix = arrStdPunc[textResult.ReverseFixCode];
                }

                // Without RegexOptions.Multiline, $ matches at the end of the word or just before
                // a final newline, so this finds a punctuation character that ends the word.
                var punctEndings = Regex.Matches(oldWord, @"\p{P}$", RegexOptions.IgnoreCase);

                if (punctEndings.Count == 1)
                {
                    // If strFix is non-empty and "[" + strFix + "]" occurs in this literal text,
                    // the existing final mark is put in front of strFix so both are kept;
                    // otherwise the old mark is simply replaced.
                    var strTest = @"[^\s\S]$";

                    if (
                        !string.IsNullOrEmpty(strFix) &&
                        strTest.IndexOf("[" + strFix + "]") > -1
                        )
                    {
                        foreach (Match inLoopPunctSumbol in punctEndings)
                        {
                            strFix = inLoopPunctSumbol.Groups[0].Value + strFix;
                        }
                    }
                    // The final punctuation is replaced with strFix. For oldWord "item;", a strFix
                    // of "." gives "item.", and an empty strFix gives "item".
                    strFix = Regex.Replace(oldWord, @"\p{P}$", strFix, RegexOptions.IgnoreCase);
                }

                else if(punctEndings.Count > 1)
                {
                    // Scans from the end, putting each non-punctuation character in front of
                    // strFix until the last punctuation mark is reached, then puts everything
                    // before that mark in front. Only that mark is dropped: "ab.c" with strFix "X"
                    // gives "cX", then "abcX".
                    for (int i = oldWord.Length - 1; i >= 0; i--)
                    {
                        string strTest3 = oldWord.Substring(i, 1);

                        // check if character is punctuation
                        if( Convert.ToChar(strTest3).IsPunctuation() )
                        {
                            string strTest4 = oldWord.Substring(0, i);
                            strFix = strTest4 + strFix;
                            
                            // Stopping here keeps any earlier punctuation in the word.
                            break;
                        }

                        else
                        {
                            strFix = oldWord.Substring(i, 1) + strFix;
                        }

                    }
                }

                else
                {
                    // With no final punctuation, trailing spaces and characters flagged by
                    // IsBelow32 are trimmed before strFix is appended, so "item  " with strFix "."
                    // gives "item.". If every character is trimmable, the loop never breaks and
                    // the whole word is kept; an empty word yields strFix alone.
                    var intCharactersToKeep = oldWord.Length;

                    for (int i = oldWord.Length - 1; i >= 0; i--)
                    {
                        var strChar = Convert.ToChar(oldWord.Substring(i, 1));

                        if (!strChar.IsBelow32() && strChar != ' ')
                        {
                            // i is the index of the last character to keep, so the number of
                            // characters kept is i + 1.
                            intCharactersToKeep = i + 1;
                            break;
                        }
                    }


                    strFix = oldWord.Substring(0, intCharactersToKeep) + strFix;      
                }

                _log.TraceLeave(strFix);
                return strFix;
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
            string strOK;

            // An out-of-range FixCode or ReverseFixCode throws at the lookup below; the exception
            // is traced and rethrown to the caller.
            string[] arrStdPunc;
            PunctuationSigns lists = new PunctuationSigns();
            arrStdPunc = lists.PresentPunctuationNames();

            if (locationType.IsMain)
            {
                strOK = arrStdPunc[textResult.FixCode];
            }

            else
            {
                strOK = arrStdPunc[textResult.ReverseFixCode];
            }


            _log.TraceLeave(strOK);

            return strOK;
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
            // Punctuation options carry no instruction text, so the method always returns an empty
            // string.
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
            // MainLocations must hold at least one entry. Null button texts become empty strings
            // so the ToLower calls below cannot throw.
            string strTopOptionTest = textResult.MainLocations[0].TopOptionButtonText;
            string strBottomOptionTest = textResult.MainLocations[0].BottomOptionButtonText;

            if (string.IsNullOrEmpty(strTopOptionTest))
            {
                strTopOptionTest = string.Empty;
            }

            if (string.IsNullOrEmpty(strBottomOptionTest))
            {
                strBottomOptionTest = string.Empty;
            }

            // Only PuncWithinANoList selects the within-list description; any other check type
            // using this class gets the after-list description.
            string strCheckName = CheckType == CheckTypes.PuncWithinANoList
                ? BulletsAndListsResources.DescriptionWithinNoList
                : BulletsAndListsResources.DescriptionAfterNoList;

            string strRevS = textResult.ReverseLocationsCount > 1 ? BulletsAndListsResources.LocationStringMultiple : BulletsAndListsResources.LocationStringSingle;
            string strMainS = textResult.MainLocationsCount > 1 ? BulletsAndListsResources.LocationStringMultiple : BulletsAndListsResources.LocationStringSingle;

            // Counts above 1 pick the plural wording. strMainS3 adds a front phrase only when
            // there are two or more main locations: 3 main locations add it, and 1 leaves it
            // empty.
            string strRevS2 = textResult.ReverseLocationsCount > 1 ? BulletsAndListsResources.TermsMultipleOnceIssue : BulletsAndListsResources.TermsOnceSingleIssue;
            string strMainS2 = textResult.MainLocationsCount > 1 ? BulletsAndListsResources.TermsMultipleOnceIssue : BulletsAndListsResources.TermsOnceSingleIssue;
            string strMainS3 = textResult.MainLocationsCount > 1 ? BulletsAndListsResources.TermsSingleEachLocationFront : string.Empty;

            string strTextResult;

            // A non-bespoke issue with reverse locations reports both counts. Any other issue
            // opens with the expected-punctuation wording before the main count.
            if (textResult.ReverseLocationsCount > 0 && !textResult.Bespoke)
            {
                // The bottom option text follows the TermsSingleEachLocationRear and strMainS3
                // phrases instead of OptionString, unlike the capitalisation summary in Caps.
                strTextResult = textResult.ReverseLocationsCount +
                                strRevS + BulletsAndListsResources.BothStringSingle + strCheckName +
                                strRevS2
                                + BulletsAndListsResources.OptionString + strTopOptionTest.ToLower() +
                                BulletsAndListsResources.BothStringMultiple +
                                textResult.MainLocationsCount + strMainS + strMainS2 +
                                BulletsAndListsResources.TermsSingleEachLocationRear + strMainS3 +
                                strBottomOptionTest.ToLower() +
                                BulletsAndListsResources.BothStringSuffix;
            }

            else
            {
                strTextResult = BulletsAndListsResources.ShouldBeLower + strCheckName +
                                BulletsAndListsResources.ShouldBePunc + BulletsAndListsResources.OptionString +
                                strTopOptionTest.ToLower() + BulletsAndListsResources.BothStringMultiple +
                                textResult.MainLocationsCount + strMainS + strMainS2 +
                                BulletsAndListsResources.TermsSingleEachLocationRear + strMainS3 +
                                strBottomOptionTest.ToLower() + BulletsAndListsResources.BothStringSuffix;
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

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            _log.TraceEnter(newResult, oldResult, oldArrayIndex);
            
            try
            {

            // The base call runs first, so the codes and texts set afterwards overwrite any values
            // it gave these properties.
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);

            // Column 2 of the legacy row is the main fix code and column 1 the reverse fix code.
            newResult.FixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2);
            newResult.ReverseFixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 1);


            // New bespoke part
            if (oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 4) > 0)
            {

                // A positive column 4 marks a bespoke result. Its value replaces the column 2 fix
                // code, and column 3 of the string table becomes the style tip.
                newResult.Bespoke = true;

                newResult.FixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 4);
                newResult.StyleTip = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);
            }

            // Default button texts are built only after the codes are final, so a bespoke issue's
            // top button names its column 4 code and its bottom button stays empty.
            newResult.DefaultTopOptionButtonText = GetOptionButtonString(LocationTypes.Main, null, newResult, string.Empty, string.Empty);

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
