using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Spelling;
using TorvoTor.Utilities;

using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using static TorvoTor.PerfectIt.Core.Checks.Resources;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.Hyphenation;

namespace TorvoTor.PerfectIt.Core.Checks.Hyphenation
{
    /// <summary>
    /// Shared logic for the hyphenation checks: builds the suggested replacement, the option and
    /// summary text, and drops matches inside web or e-mail addresses.
    /// </summary>
    public class HyphenationBase : PerfectItTest
    {
        /// <summary>
        /// Hides the base class logger so trace output from this class is tagged with its own type.
        /// </summary>
        new private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(HyphenationBase));

        public string[,] arrHyphenMatches = null;

        private bool processed;

        #region "Constructor"

        public HyphenationBase(CheckType checkType) : base(checkType) { }

#endregion

        #region "Initial list"

        /// <summary>
        /// Collects, once each and lower-cased, every pair of words that the text joins with a
        /// hyphen or an en dash ("well-known", "1990–2000"): column 0 the first word, column 1 the
        /// second. The four hyphenation checks build their forms from these pairs.
        /// </summary>
        public void GetHyphenArrays()
        {
            var pairs = Regex.Matches(InputText ?? string.Empty, @"(?<![\w\-–])(\w+)[-–](\w+)(?![\w\-–])")
                .Cast<Match>()
                .Select(i => Tuple.Create(i.Groups[1].Value.ToLower(), i.Groups[2].Value.ToLower()))
                .Distinct()
                .ToList();
            arrHyphenMatches = new string[pairs.Count, 2];
            for (var i = 0; i < pairs.Count; i++)
            {
                arrHyphenMatches[i, 0] = pairs[i].Item1;
                arrHyphenMatches[i, 1] = pairs[i].Item2;
            }
        }

        /// <summary>
        /// The same compound written two ways in one document. The forms compared depend on the
        /// check: hyphen and space (1), hyphen and closed (2), en dash and hyphen (3), en dash and
        /// space (4). A style sheet entry found in the text is reported on its own as bespoke, with
        /// its replacement as the other form. Each row: string columns 0 and 1 the two forms, the
        /// check's style column the entry's comment, 5 its detailed explanation; count columns 0
        /// and 1 how often each form occurs, 2 set to 1 for a bespoke row. The pattern returned
        /// lists every form reported.
        /// </summary>
        public string GetInitialList(ISpellingService spellingService, ref string[,] arrResultsString, ref int[,] arrResultsCount, ref string strErrorLog)
        {
            var text = InputText ?? string.Empty;
            var rows = new List<Tuple<string, string, int, int, int, string, string>>();
            // A pair with either form among the style's never-find terms (its Exclude) is not reported.
            var bespokeForms = new HashSet<string>(StyleData.GetExcludeTerms().Select(term => term.ToLower()));
            var findReplace = StyleData?.FindReplace;
            for (var i = 0; findReplace != null && i <= findReplace.GetUpperBound(0); i++)
            {
                var find = findReplace.ElementAtOrDefault(i, 0);
                if (string.IsNullOrEmpty(find))
                    continue;
                bespokeForms.Add(find.ToLower());
                var count = CountForm(text, find);
                if (count > 0)
                    rows.Add(Tuple.Create(find, findReplace.ElementAtOrDefault(i, 1) ?? string.Empty, count, 0, 1,
                        findReplace.ElementAtOrDefault(i, 2), findReplace.ElementAtOrDefault(i, 7)));
            }

            var pairCount = arrHyphenMatches == null ? 0 : arrHyphenMatches.GetUpperBound(0) + 1;
            for (var i = 0; i < pairCount; i++)
            {
                UpdateProgress(i, pairCount);
                var forms = GetForms(arrHyphenMatches[i, 0], arrHyphenMatches[i, 1]);
                if (forms == null || bespokeForms.Contains(forms.Item1) || bespokeForms.Contains(forms.Item2))
                    continue;
                var mainCount = CountForm(text, forms.Item1);
                var reverseCount = CountForm(text, forms.Item2);
                if (mainCount > 0 && reverseCount > 0)
                    rows.Add(Tuple.Create(forms.Item1, forms.Item2, mainCount, reverseCount, 0, (string)null, (string)null));
            }

            if (rows.Count == 0)
                return string.Empty;

            arrResultsString = new string[rows.Count, Math.Max(6, CheckType.StyleIndex + 1)];
            arrResultsCount = new int[rows.Count, 3];
            var pattern = string.Empty;
            for (var i = 0; i < rows.Count; i++)
            {
                arrResultsString[i, 0] = rows[i].Item1;
                arrResultsString[i, 1] = rows[i].Item2;
                arrResultsString[i, CheckType.StyleIndex] = rows[i].Item6;
                arrResultsString[i, 5] = rows[i].Item7;
                arrResultsCount[i, 0] = rows[i].Item3;
                arrResultsCount[i, 1] = rows[i].Item4;
                arrResultsCount[i, 2] = rows[i].Item5;
                pattern += Regex.Escape(rows[i].Item1) + "|" + (rows[i].Item2.Length > 0 ? Regex.Escape(rows[i].Item2) + "|" : string.Empty);
            }

            // The search functions wrap the pattern: the closed-form check (2) takes the bare
            // alternatives, the others an opening bracket before them; all end in "|".
            return (int)CheckType.Id == 2 ? pattern : "(" + pattern;
        }

        /// <summary>
        /// The two forms that this check compares for a pair of words, or null for a check that is
        /// not one of the four hyphenation checks.
        /// </summary>
        private Tuple<string, string> GetForms(string first, string second)
        {
            switch ((int)CheckType.Id)
            {
                case 1:
                    return Tuple.Create(first + "-" + second, first + " " + second);
                case 2:
                    return Tuple.Create(first + "-" + second, first + second);
                case 3:
                    return Tuple.Create(first + "–" + second, first + "-" + second);
                case 4:
                    return Tuple.Create(first + "–" + second, first + " " + second);
                default:
                    return null;
            }
        }

        /// <summary>
        /// How often the form stands in the text as a whole term (not inside a longer word or
        /// compound), ignoring case.
        /// </summary>
        private static int CountForm(string text, string form)
        {
            return Regex.Matches(text, @"(?<![\w\-–])" + Regex.Escape(form) + @"(?![\w\-–])", RegexOptions.IgnoreCase).Count;
        }

        #endregion

        #region "Overridden methods"

        /// <summary>
        /// Builds the suggested spelling for one found occurrence; the result is passed through
        /// MatchCapitalization so it keeps the capitalisation of oldWord.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, String oldWord, Int32 locationIndex)
        {
            HyphenationBase.logger.TraceEnter("HyphenationBase.GetFixString()", null, new string[] { "$spellingService=spellingService", "$locationType=locationType", "$draftData=draftData", "$textResult=textResult", "$oldWord=oldWord", "$locationIndex=locationIndex" }, new Object[] { spellingService, locationType, draftData, textResult, oldWord, locationIndex });
            long startTimestamp = Stopwatch.GetTimestamp();
            string strToReturn = null;

            try
            {
                // Upper-cased copy used only by the case-insensitive branches below; the
                // exact-case branches are tried first so that a plain Replace can be used when the
                // casing already agrees.
                string oldWordUpper = oldWord.ToUpper();
                string newWord = null;

                // An exact match of one form swaps it for the other form, e.g. oldWord
                // "well-known" with main "well-known" and reverse "well known" gives "well known".
                if (oldWord.IndexOf(textResult.MainTextFound) > -1)
                {
                    newWord = oldWord.Replace(textResult.MainTextFound, textResult.ReverseTextFound);
                }
                else if (oldWord.IndexOf(textResult.ReverseTextFound) > -1)
                {
                    newWord = oldWord.Replace(textResult.ReverseTextFound, textResult.MainTextFound);
                }
                else if (CheckType == CheckTypes.HyphenationSpaces && oldWordUpper.IndexOf(textResult.MainTextFound.ToUpper()) > -1)
                {
                    newWord = CopyOverSomeCharacterPositions(oldWord, textResult.ReverseTextFound, true);
                }
                else if (CheckType == CheckTypes.HyphenationSpaces && oldWordUpper.IndexOf(textResult.ReverseTextFound.ToUpper()) > -1)
                {
                    newWord = CopyOverSomeCharacterPositions(oldWord, textResult.MainTextFound, true);
                }
                else if ((CheckType == CheckTypes.EnDashSpaces || CheckType == CheckTypes.EnDashHyphens) && oldWordUpper.IndexOf(textResult.MainTextFound.ToUpper()) > -1)
                {
                    newWord = CopyOverSomeCharacterPositions(oldWord, textResult.ReverseTextFound, false);
                }
                else if ((CheckType == CheckTypes.EnDashSpaces || CheckType == CheckTypes.EnDashHyphens) && oldWordUpper.IndexOf(textResult.ReverseTextFound.ToUpper()) > -1)
                {
                    newWord = CopyOverSomeCharacterPositions(oldWord, textResult.MainTextFound, false);
                }
                else if (oldWord.IndexOf(" ") > -1)
                {
                    if (CheckType == CheckTypes.EnDashSpaces || CheckType == CheckTypes.EnDashHyphens)
                    {
                        newWord = oldWord.Replace(' ', '–');
                    }
                    else
                    {
                        newWord = oldWord.Replace(' ', '-');
                    }
                }
                else if (oldWord.IndexOf("-") > -1)
                {
                    if (CheckType == CheckTypes.HyphenationSpaces)
                    {
                        newWord = oldWord.Replace('-', ' ');
                    }
                    else if (CheckType == CheckTypes.EnDashHyphens)
                    {
                        newWord = oldWord.Replace('-', '–');
                    }
                    else
                    {
                        // For checks other than spaces and en dash versus hyphen, the hyphen is
                        // removed so the parts are joined into one closed word.
                        newWord = oldWord.Replace("-", String.Empty);
                    }
                }
                else if (locationType.IsMain)
                {
                    newWord = textResult.ReverseTextFound;
                }
                else
                {
                    newWord = textResult.MainTextFound;
                }

                // newWord may be upper- or lower-case from the stored form, so the case of oldWord
                // is reapplied here.
                strToReturn = this.MatchCapitalization(oldWord, newWord);
            }
            catch (Exception e1)
            {
                // Logs the exception on leave and rethrows it unchanged, so callers still see the
                // failure.
                HyphenationBase.logger.TraceLeave("HyphenationBase.GetFixString()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { "$error.message=e1" }, new Object[] { e1 });
                throw;
            }

            HyphenationBase.logger.TraceLeave("HyphenationBase.GetFixString()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new Object[] { strToReturn });
            return strToReturn;
        }

        #region "Private methods"

        // copy over some of the characters at the given positions
        private String CopyOverSomeCharacterPositions(String old, String alternate, Boolean nString)
        {
            // loop on each character position within the strings,
            // if the character in the target is the same as the character in the result then keep it, else if the character in the target is different but it is a special character, then update as well

            // build up the new string to return (copy from existing and then insert any special characters)
            string strResult = string.Empty;

            // initialise special character - hyphen
            string strSpecialChar = "-";

            // initialise special character - en dash
            if (!nString)
            {
                // When nString is false the en dash is the character being swapped instead of the
                // hyphen.
                strSpecialChar = "–";
            }

            // loop through the given string comparison pair
            for (int i = 0; i < alternate.Length; i++)
            {
                // retrieve the character from the two given strings to compare
                string strAlternateChar = alternate.Substring(i, 1);
                // Assumes old is at least as long as alternate; a shorter old throws
                // ArgumentOutOfRangeException from Substring.
                string strOldChar = old.Substring(i, 1);

                // A space in old becomes the special character only when alternate has it at the
                // same position; otherwise the space is kept.
                if (strOldChar == " ") // old char is a space
                {
                    if (strAlternateChar == strSpecialChar) // the other letter is a special char
                    {
                        strResult += strAlternateChar;
                    }
                    else // the letters are different
                    {
                        strResult += strOldChar;
                    }
                }
                else if (strOldChar == strSpecialChar) // old char is a special char
                {
                    // A special character in old takes whatever separator alternate has at that
                    // position, so a hyphen can become a space or an en dash.
                    if (strAlternateChar == " ") // the letters are different, but the other letter is a space
                    {
                        strResult += strAlternateChar;
                    }
                    else if (strAlternateChar == "-") // the letters are different, but the other letter is a hyphen
                    {
                        strResult += strAlternateChar;
                    }
                    else if (strAlternateChar == "–") // the letters are different, but the other letter is an en dash
                    {
                        strResult += strAlternateChar;
                    }
                    else
                    {
                        strResult += strOldChar;
                    }
                }
                else // all other characters left over are not special characters, just copy over the old (left over) character
                {
                    // Letters always come from old, which keeps their original case; e.g. old
                    // "Well known" with alternate "well-known" gives "Well-known".
                    strResult += strOldChar;
                }
            }

            // replace the new string with what has been generated
            string strLeading = old.Substring(0, strResult.Length);
            // Replaces every occurrence of the leading part in old, not only the one at the start,
            // so a repeated prefix is changed each time.
            string strOut = old.Replace(strLeading, strResult);

            // return a new version of the given string with the old characters replaced by the alternative string positions
            return strOut;
        }

        #endregion

        /// <summary>
        /// The option button shows the fix text as it is.
        /// </summary>
        public override String GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, String oldWord, String fixWord)
        {
            HyphenationBase.logger.TraceEnter("HyphenationBase.GetOptionButtonString()", null, new string[] { "$locationType=locationType", "$draftData=draftData", "$textResult=textResult", "$oldWord=oldWord", "$fixWord=fixWord" }, new Object[] { locationType, draftData, textResult, oldWord, fixWord });
            long startTimestamp = Stopwatch.GetTimestamp();
            string strToReturn = null;

            try
            {
                strToReturn = fixWord;
            }
            catch (Exception e1)
            {
                HyphenationBase.logger.TraceLeave("HyphenationBase.GetOptionButtonString()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { "$error.message=e1" }, new Object[] { e1 });
                throw;
            }

            HyphenationBase.logger.TraceLeave("HyphenationBase.GetOptionButtonString()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new Object[] { strToReturn });
            return strToReturn;
        }

        /// <summary>
        /// This check gives no extra instruction text, so an empty string is always returned.
        /// </summary>
        public override String GetOptionInstructionString(LocationTypes locationType, Int32 locationIndex, IDraftData draftData, Issue textResult, String oldWord, String fixWord)
        {
            HyphenationBase.logger.TraceEnter("HyphenationBase.GetOptionInstructionString()", null, new string[] { "$locationType=locationType", "$locationIndex=locationIndex", "$draftData=draftData", "$textResult=textResult", "$oldWord=oldWord", "$fixWord=fixWord" }, new Object[] { locationType, locationIndex, draftData, textResult, oldWord, fixWord });
            long startTimestamp = Stopwatch.GetTimestamp();
            string strToReturn = null;

            try
            {
                strToReturn = string.Empty;
            }
            catch (Exception e1)
            {
                HyphenationBase.logger.TraceLeave("HyphenationBase.GetOptionInstructionString()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { "$error.message=e1" }, new Object[] { e1 });
                throw;
            }

            HyphenationBase.logger.TraceLeave("HyphenationBase.GetOptionInstructionString()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new Object[] { strToReturn });
            return strToReturn;
        }

        /// <summary>
        /// Builds a summary such as "Use of 'well-known' alongside 'well known' for a hyphen/dash
        /// [3 hyphens, 1 space]".
        /// </summary>
        public override String GetResultSummaryString(Issue textResult)
        {
            HyphenationBase.logger.TraceEnter("HyphenationBase.GetResultSummaryString()", null, new string[] { "$textResult=textResult" }, new Object[] { textResult });
            long startTimestamp = Stopwatch.GetTimestamp();
            string strToReturn = null;

            try
            {
                string strPlural1 = "";
                string strPlural2 = "";

                // The unit names follow which form holds the hyphen; a count of exactly 1 gives
                // the singular, and 0 gives the plural.
                if (textResult.MainTextFound.IndexOf("-") != -1)
                {
                    strPlural1 = (textResult.MainLocationsCount > 1 ? "hyphens" : "hyphen");
                    strPlural2 = (textResult.ReverseLocationsCount > 1 ? "spaces" : "space");
                }
                else
                {
                    strPlural1 = (textResult.MainLocationsCount > 1 ? "spaces" : "space");
                    strPlural2 = (textResult.ReverseLocationsCount > 1 ? "hyphens" : "hyphen");
                }

                // A bespoke result, or one with no reverse form found, is reported on its own
                // without the reverse count.
                if (textResult.ReverseLocationsCount > 0 && !textResult.Bespoke)
                {
                    strToReturn = string.Format("Use of '{0}' alongside '{1}' for a hyphen/dash [{2} {3}, {4} {5}]", textResult.MainTextFound, textResult.ReverseTextFound, textResult.MainLocationsCount, strPlural1, textResult.ReverseLocationsCount, strPlural2);
                }
                else
                {
                    strToReturn = string.Format("Use of '{0}' for a hyphen/dash [{1} {2}]", textResult.MainTextFound, textResult.MainLocationsCount, strPlural1);
                }
            }
            catch (Exception e1)
            {
                HyphenationBase.logger.TraceLeave("HyphenationBase.GetResultSummaryString()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { "$error.message=e1" }, new Object[] { e1 });
                throw;
            }

            HyphenationBase.logger.TraceLeave("HyphenationBase.GetResultSummaryString()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new Object[] { strToReturn });
            return strToReturn;
        }

        /// <summary>
        /// Returns true to drop this match before grouping; a match is dropped only when it lies
        /// inside a URL or e-mail address.
        /// </summary>
        public override Boolean FilterLocationBeforeGroup(TestData testResults, System.Text.RegularExpressions.Match oMatch, String strToTestUpper, ParagraphInfo paragraph, String paragraphText, ref ServerRangeBuilder serverRange)
        {
            HyphenationBase.logger.TraceEnter("HyphenationBase.FilterLocationBeforeGroup()", null, new string[] { "$testResults=testResults", "$oMatch=oMatch", "$strToTestUpper=strToTestUpper", "$paragraph=paragraph", "$paragraphText=paragraphText", "$serverRange=serverRange" }, new Object[] { testResults, oMatch, strToTestUpper, paragraph, paragraphText, serverRange });
            long startTimestamp = Stopwatch.GetTimestamp();
            bool bToReturn = false;

            try
            {
                // filter out locations that lie within a URL or e-mail address
                StringCheckingService svcStringCheckingService = new StringCheckingService(serverRange);

                if (svcStringCheckingService.InAUrlOrEmail())
                {
                    bToReturn = true;
                }
            }
            catch (Exception e1)
            {
                HyphenationBase.logger.TraceLeave("HyphenationBase.FilterLocationBeforeGroup()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { "$error.message=e1" }, new Object[] { e1 });
                throw;
            }

            // serverRange is passed by ref, so its value on leave is logged as well.
            HyphenationBase.logger.TraceLeave("HyphenationBase.FilterLocationBeforeGroup()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null, "$serverRange=serverRange" }, new Object[] { bToReturn, serverRange });
            return bToReturn;
        }

        #endregion

        #region "Virtual methods"

        /// <summary>
        /// Runs the base wrapping first and then replaces the forms in newResult with their most
        /// lower-case versions, so the summary shows lower-case text.
        /// </summary>
        public override Issue WrapOldResult(Issue newResult, TestData oldResult, Int32 oldArrayIndex)
        {
            HyphenationBase.logger.TraceEnter("HyphenationBase.WrapOldResult()", null, new string[] { "$newResult=newResult", "$oldResult=oldResult", "$oldArrayIndex=oldArrayIndex" }, new Object[] { newResult, oldResult, oldArrayIndex });
            long startTimestamp = Stopwatch.GetTimestamp();
            Issue ioToReturn = null;

            try
            {
                base.WrapOldResult(newResult, oldResult, oldArrayIndex);

                // update with lowercase version
                base.GetMostLowercaseVersion(newResult, true);

                ioToReturn = newResult;
            }
            catch (Exception e1)
            {
                HyphenationBase.logger.TraceLeave("HyphenationBase.WrapOldResult()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { "$error.message=e1" }, new Object[] { e1 });
                throw;
            }

            HyphenationBase.logger.TraceLeave("HyphenationBase.WrapOldResult()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new Object[] { ioToReturn });
            return ioToReturn;
        }

        #endregion
    }
}
