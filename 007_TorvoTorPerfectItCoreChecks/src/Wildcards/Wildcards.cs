/*
 * Turns a wildcard search result into its replacement text and the strings the user sees for it.
 * GetFixString passes the issue's reverse text (the replacement template), its main text (the
 * search pattern) and the matched word to WildcardReplaceWord. That method fills numbered <n>
 * placeholders from regex groups, puts formatting back around the captured text and turns escape
 * sequences into real characters. GetOptionInstructionString chooses its message from the issue's
 * stored fix term, which WrapOldResult copies in from the older result data. Validate requires
 * each style choice to have a search term.
 */
using System;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Spelling;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Checks.Wildcards
{
    public class Wildcards : WildcardsBase
    {
        public Wildcards() : base(Configuration.CheckTypes.Wildcards) { }

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord,
            int locationIndex)
        {
            // The issue's reverse text is the replacement template and its main text is the search
            // pattern. oldWord is the text actually matched, and placeholder values are captured
            // from it.
            return WildcardReplaceWord(textResult.ReverseTextFound, textResult.MainTextFound, oldWord);
        }

        // This doesn't need a spelling service because it's not a spelling test
        public string WildcardReplaceWord(string strNewWord, string strOldPattern, string strOldWord)
        {
            // An empty template gives an empty fix before any regex work is done.
            if (string.IsNullOrEmpty(strNewWord))
                return string.Empty;

            // This is the placeholder test, and because of \d* a bare "<>" also counts. When it is
            // false, the whole capture and formatting branch is skipped and only the escape
            // conversion below runs.
            var tmpMatches = Regex.IsMatch(strNewWord, @"<\d*>");
            // Only do wildcard replacement if the fix has wildcards in it. There are corner cases when sentencing has leading spaces stripped so strOldWord = fix string. The replacement // fails as leading space is now missing and null string returned.

            if (tmpMatches)
            {
                // Both the pattern and the matched word are stripped of formatting first, so
                // groups are captured from plain text. SearchFunctions.WordToRegex then turns the
                // pattern into a regex.
                var tmpPermittedText = SearchFunctions.WordToRegex(SearchFunctions.PatternWithoutFormatting(strOldPattern));
                var comparisonText = SearchFunctions.PatternWithoutFormatting(strOldWord);
                var tmpMatchCollection = Regex.Matches(comparisonText, tmpPermittedText);

                // A single empty element gives an upper bound of 0. So when nothing matches, the
                // placeholder loop below does nothing and the <n> markers stay in the template.
                var strOldArray = new[] {string.Empty};

                // The loop keeps the groups of the first match that has any non-empty group. Group
                // 0 is the whole match, so any non-empty match ends the loop. If every match is
                // empty, the last match's groups remain.
                foreach (Match varMatch in tmpMatchCollection)
                {
                    var blnHasResult = false;

                    strOldArray = new string[varMatch.Groups.Count];
                    for (var i = 0; i < varMatch.Groups.Count; i++)
                    {
                        strOldArray[i] = varMatch.Groups[i].Value;
                        if (!string.IsNullOrEmpty(strOldArray[i]))
                        {
                            blnHasResult = true;
                        }
                    }

                    if (blnHasResult)
                    {
                        break;
                    }
                }

                // Remove listed wildcards from new word (should be an issue for extend word)
                for (var j = strOldArray.GetUpperBound(0); j > 0; j--)
                {
                    // The whole placeholder "<n>" is replaced, closing ">" included.
                    var strTextToRemove = "<" + Convert.ToString(j) + ">";
                    // Index j is the regex group number. With groups 0 to 2 holding "cat", "c" and
                    // "t", the template "<2>-<1>" becomes "t-c". Group 0 is never substituted
                    // because the loop stops at 1, and a placeholder numbered above the last group
                    // is left as it is.
                    strNewWord = strNewWord.Replace(strTextToRemove, strOldArray[j]);
                }

                // Standard extend word stuff.  Only test if the old word is not the same
                if (comparisonText != strOldWord)
                {

                    // Finds ***word runs in the old word.
                    var tmpExtendMatches = Regex.Matches(strOldWord, @"\*\*\*[a-zA-Z0-9_][a-zA-Z0-9_']*", RegexOptions.IgnoreCase);
                    // These flags sort the ***word runs of the formatted old word by position. An
                    // extend word has one run at the very start, one at the very end and none in
                    // between.
                    var start = false;
                    var end = false;
                    var middle = false;
                    var extendWord = false;

                    foreach (Match extendMatch in tmpExtendMatches)
                    {
                        // The tests use else-if, so a single run covering the whole word sets only
                        // start and on its own never counts as an extend word.
                        if (extendMatch.Index == 0)
                            start = true;
                        else if (extendMatch.Index + extendMatch.Value.Length == strOldWord.Length)
                            end = true;
                        else
                        {
                            middle = true;
                            // One run in the middle is enough to rule out an extend word, so the
                            // scan stops here.
                            break;
                        }
                    }

                    if (start && end && !middle)
                        extendWord = true;

                    // For anything other than an extend word, the old word's formatting is put
                    // back around the captured text in the new word.
                    if (!extendWord)
                    {
                        // // convert *** word back to formatted word based on old form, old pattern and fixed text
                        var tmpFormat = SearchFunctions.PatternFormats(strOldWord);

                        // The table from PatternFormats is read here as text in column 0 and its
                        // format tag in column 1. Each captured group from 1 upward is compared,
                        // trimmed, with each row's text. When a row matches and has a tag, that
                        // text is wrapped in the tag.
                        for (var i = 1; i <= strOldArray.GetUpperBound(0); i++)
                        {
                            for (var j = 0; j <= tmpFormat.GetUpperBound(0); j++)
                            {
                                if (!string.IsNullOrEmpty(tmpFormat[j, 0]) && !string.IsNullOrEmpty(strOldArray[i]) && strOldArray[i].Trim() == tmpFormat[j, 0].Trim())
                                {
                                    if (!string.IsNullOrEmpty(tmpFormat[j, 1]))
                                    {
                                        var formatTag = @"" + tmpFormat[j, 1] + @"";
                                        var tmpTargetText = tmpFormat[j, 0];
                                        if (!string.IsNullOrEmpty(tmpFormat[j, 0].Trim()))
                                        {
                                            tmpTargetText = tmpFormat[j, 0].Trim();
                                        }

                                        // Replace wraps every occurrence of the trimmed text in
                                        // the new word, not only the one a placeholder produced.
                                        strNewWord = strNewWord.Replace(tmpTargetText, formatTag + tmpTargetText + formatTag);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            {
                // manage questions marks in wildcard pattern. Made up search wildcards are used for these.
                tmpMatches = Regex.IsMatch(strNewWord, @"<\d*>");
                // The token substitutions below run only when a placeholder survived the step
                // above, for example when no match was found.
                if (tmpMatches)
                {
                    strNewWord = strNewWord.Replace("¬", "«");
                    strNewWord = strNewWord.Replace("SSS", "END_ASCII");
                    strNewWord = strNewWord.Replace("QQQ", "END_UNICODE");
                    strNewWord = strNewWord.Replace("QSQSQ", "®");
                }

                // Entity-like sequences of up to six characters between & and ;, and chr( codes of
                // two or three digits, are each passed to MatchExtensions.ConvertWordToAscii.
                var strPattern = @"(?:&.{0,6};|chr\([0-9]{2,3}\))";
                MatchEvaluator ascii = MatchExtensions.ConvertWordToAscii;
                strNewWord = Regex.Replace(strNewWord, strPattern, ascii);

                strPattern = @"\\u[a-fA-F0-9]{2,5}";
                MatchEvaluator unicode = MatchExtensions.ConvertWordToUnicode;
                strNewWord = Regex.Replace(strNewWord, strPattern, unicode);

                // // special un-printable characters
                // soft hyphen
                strNewWord = Regex.Replace(strNewWord, @"\\-", Convert.ToString(Convert.ToChar(173)));

                // non-breaking hyphen
                strNewWord = Regex.Replace(strNewWord, @"\\_", Convert.ToString(Convert.ToChar(0x2011)));

                // column break
                strNewWord = Regex.Replace(strNewWord, @"\\k", Constants.vbCr);

                // // vertical tab (new line in same paragraph)
                strNewWord = Regex.Replace(strNewWord, @"\\l", Convert.ToString(Convert.ToChar(11)));

                // // page break
                strNewWord = Regex.Replace(strNewWord, @"\\p", Convert.ToString(Convert.ToChar(12)));

                // // section break (not the \ndae marker, which is removed below)
                strNewWord = Regex.Replace(strNewWord, @"\\n(?!dae)", Convert.ToString(Convert.ToChar(14)));

                // // tab
                strNewWord = Regex.Replace(strNewWord, @"\\t", Convert.ToString(Convert.ToChar(9)));

                // paragraph mark
                strNewWord = Regex.Replace(strNewWord, @"\\r", Convert.ToString(Convert.ToChar(13)));

                // non-breaking space
                strNewWord = Regex.Replace(strNewWord, @"\\s", Convert.ToString(Convert.ToChar(160)));

                // Remove \ndae as this means no replacement of pattern found. The formatting adjustments will ensure the right result is returned
                strNewWord = Regex.Replace(strNewWord, @"\\ndae", string.Empty);

                strNewWord = Regex.Replace(strNewWord, "", "");
            }

            // Escape conversion runs whether or not the template had placeholders. So a plain fix
            // written with a backslash-t still comes back with a real tab character.
            return strNewWord;

        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord, string fixWord)
        {
            return fixWord;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, Int32 locationIndex, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord,
            string fixWord)
        {
            string strReplaceMsg;

            // The branches are checked in order. With no stored fix term, the fix deletes the
            // match. A pattern description, when present, is used ahead of any generated text.
            // Otherwise the message quotes fixWord.
            if (string.IsNullOrEmpty(textResult.WildcardFixTermIncludingFormatting))
            {
                strReplaceMsg = "Delete match";
            }
            else if (!string.IsNullOrEmpty(textResult.DescriptionOfWildcardPattern))
            {
                strReplaceMsg = textResult.DescriptionOfWildcardPattern;
            }
            else if (fixWord.IndexOf(@"\") == -1)
            {
                strReplaceMsg = "Replace with '" + fixWord + "'";
            }
            else
            {
                var tmpWithoutFormatting = SearchFunctions.PatternWithoutFormatting(fixWord);
                strReplaceMsg = "Replace with '" + tmpWithoutFormatting + "' [" + fixWord + "]";
            }

            return strReplaceMsg;
        }

        public override Core.DataTypes.Issue WrapOldResult(Core.DataTypes.Issue newResult, Core.DataTypes.TestData oldResult, int oldArrayIndex)
        {
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);

            // The base wrap runs first. Then column 1 of the old result row at oldArrayIndex
            // becomes the fix term that GetOptionInstructionString checks for the "Delete match"
            // case.
            newResult.WildcardFixTermIncludingFormatting = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 1);

            return newResult;
        }

        public override LanguageExt.Validation<TorvoTor.DataTypes.Failure, StyleChoice> Validate(StyleChoice choice)
        {
            // A wildcard style choice is rejected unless it has a search term.
            return Legacy.PerfectItTests.CommonValidators.ShouldHaveSearchTerm(choice);
        }
    }
}
