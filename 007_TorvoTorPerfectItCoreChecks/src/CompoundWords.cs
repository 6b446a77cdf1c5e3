/*
 * Finds compound words in InputText and counts, for each compound, how often each competing form
 * (joined, hyphenated or spaced) occurs, then turns those counts into issues and fix text.
 * GetInitialList drives the scan: ConvertStylesStringArray derives the prefix terms from
 * StyleData.Settings, writing default rows into it when it is empty; ReturnRegexTerms builds one
 * pattern per option type; TestForStyleMatch filters each match; and AddActions counts it into
 * rows of shared arrays. AddBespokeStyles then applies the user's settings, drops rows with
 * nothing to report, builds the instruction strings and compacts the kept rows to the front. The
 * overrides turn one stored row into an Issue and derive its replacement text and button labels.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    #region Using Directives

    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core.AdjustArrays;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
    using TorvoTor.Spelling;
    using TorvoTor.Utilities;
    using TorvoTor.Utilities.Regex;
    using LanguageExt;
    using CaseConverters = TorvoTor.PerfectIt.Core.Helpers.CaseConverters;
    using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
    using HelperStringExtensions = TorvoTor.PerfectIt.Core.Helpers.StringExtensions;

    #endregion

    /// <summary>
    /// The compound words check.
    /// </summary>
    public partial class CompoundWords : PerfectItTest
    {
        /// <summary>
        /// Registers the check with the base test under the compound words check type. The scan
        /// keeps its arrays local to GetInitialList, apart from StyleData.Settings, which it may
        /// fill.
        /// </summary>
        public CompoundWords() : base(Configuration.CheckTypes.CompoundWords) { }

        #region Properties

        /// <summary>
        /// Shared by every instance. Each public method traces entry and exit through it and logs
        /// an exception before rethrowing it.
        /// </summary>
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (CompoundWords));

        #endregion

        #region Methods

        /// <summary>
        /// Gets the initial list.
        /// </summary>
        /// <returns>The tuple of data.</returns>
        public (string, string[,], int[,]) GetInitialList()
        {
            // The method returns three things. prefixList stays empty unless a row survives; when
            // one does, PopulatePrefixList rebuilds it from found texts. arrIDs holds the text
            // columns of the kept rows and is shrunk to the kept count when any row survives. In
            // arrResultsCount, the leading rows, one per kept row, hold that row's counts, option
            // type and fix code.
            Logger.TraceEnter();

            try
            {
                // Exclusions are compared in upper case because each match is uppercased before
                // the lookup. An entry is only found when it is wrapped in pipes: an Exclude of
                // "|non-stop|" becomes "|NON-STOP|" and drops every match of non-stop. With no
                // StyleData or an empty Exclude, nothing is excluded.
                var excludeList = string.Empty;

                if (StyleData != null && !string.IsNullOrEmpty(StyleData.Exclude))
                {
                    excludeList += StyleData.Exclude.ToUpper();
                }

                // Used as a pipe-delimited word list. DoPrefixStyleMatch rejects a prefix match
                // when its remainder appears between pipes in this string, which is searched with
                // Contains and never compiled as a pattern.
                var hyphenatedTestRegex = GlobalVars.SmartCase.NonHyphenatedWords;

                var search = new GlobalVars.CompoundsArray();
                // Rows of this table are looked up by prefix in column 0. DoPrefixStyleMatch reads
                // column 2 as the exception list for separated forms and column 1 as the one for
                // joined forms.
                var prefixArray = search.arrPrefixSingleWords();

                (var arrTerms, var arrCombos, var termCount) = ConvertStylesStringArray(search);

                // One row per option type from 1 up to Prefix, plus one row for each further
                // prefix term, since a prefix match lands in row Prefix + prefixIndex; the scan
                // never fills row 0. AddActions writes the found texts into columns 2 and 3, and
                // AddBespokeStyles writes instruction strings into columns 0 and 4.
                var arrFinds = new string[(int) CompoundTypes.Prefix + termCount + 1, 5];

                // These locals live outside the loop because TestForStyleMatch fills combinedWord,
                // prefixIndex and reverseTermIndex through ref parameters. The last two are reset
                // for every match, so values from an earlier match never reach AddActions.
                var currWord = string.Empty;
                var prefixList = string.Empty;
                var combinedWord = string.Empty;
                var prefixIndex = 0;

                var terms = string.Empty;
                var reverseTermIndex = 0;

                // Kept rows are compacted into this array from row 0. Column 0 holds the main
                // instruction, column 1 the text of arrFinds column 1 followed by " + ", and
                // columns 2 and 3 the formatted found forms. Column 4 holds a leading sign or
                // prefix key, 5 a data key, 6 the second instruction, 7 the prefix, and 10 a text
                // copied from settings column 6.
                var arrIDs = new string[(int) CompoundTypes.Prefix + termCount + 1, 11];

                // Columns 0 and 1 count the two competing forms, column 2 records the option type,
                // and column 3 holds a bespoke fix code. When this code sets column 3, the value
                // is 3 for combined, 1 for hyphenated and 2 for split.
                var arrResultsCount = new int[(int) CompoundTypes.Prefix + termCount + 1, 4];

                // loop through each of the option types
                for (var optionIndex = 1; optionIndex <= (int) CompoundTypes.Prefix; optionIndex++)
                {
                    // With a separator setting other than "^", AddActions counts a non-reverse
                    // match straight into the column of its separator kind; with "^", every match
                    // goes through the reverse-term mapping instead. ConvertStylesStringArray has
                    // already written default settings before this loop when there were none.
                    var typeSep = ReturnTypeSeparator(optionIndex);

                    // get search term combinations and prepare regex
                    (terms, arrTerms) = ReturnRegexTerms(optionIndex, terms, arrTerms);
                    // The pattern comes back from ReturnRegexTerms, which also hands back arrTerms
                    // sorted for the prefix option. prefixIndex and AddBespokeStyles both index
                    // into that sorted order.
                    var matches = ReturnMatches(terms, optionIndex);

                    // update count
                    UpdateProgress(0, matches.Count, 50, 0);

                    // loop through each of the matches
                    foreach (Match match in matches)
                    {
                        // Called once per match, whether the match is later excluded, rejected or
                        // counted.
                        UpdateProgress(1, 0, 0, 0);

                        // get the instance
                        currWord = match.Value.Trim().ToUpper();

                        prefixIndex = 0;
                        var reverseTerm = false;
                        reverseTermIndex = 0;

                        // An excluded match is skipped before any counting, so it adds neither a
                        // count nor a found text.
                        if (!excludeList.Contains("|" + currWord + "|"))
                        {
                            // Separator code for the match: 1 for a hyphen, 0 for a space, 2 for
                            // neither. For example, "EAST-WEST" gives 1 and "NONSTOP" gives 2.
                            var isHyph = DetermineIfHyphen(currWord);

                            // test if it matches any configured styles
                            if (TestForStyleMatch(optionIndex, match, arrCombos, prefixArray, currWord, hyphenatedTestRegex, termCount, arrTerms, ref reverseTermIndex, ref combinedWord, ref reverseTerm, ref prefixIndex))
                            {
                                // AddActions receives arrFinds in its arrIDs parameter, so the
                                // found text lands in arrFinds while the counts land in
                                // arrResultsCount.
                                AddActions(reverseTerm, arrResultsCount, optionIndex, prefixIndex, isHyph, reverseTermIndex, currWord, match, arrFinds, typeSep);
                            }
                        }
                    }
                }

                // add any user configured styles
                var prefixArr = new string[2];
                (var bespokeStyles, var bespokeCount) = AddBespokeStyles(StyleData, termCount, arrTerms, arrResultsCount, arrIDs, arrFinds, prefixList, prefixArr);
                // AddBespokeStyles returns "+" when it kept at least one row. PopulatePrefixList
                // only rebuilds the list in that case and otherwise returns it empty.
                prefixList = bespokeStyles;
                prefixList = PopulatePrefixList(prefixList, arrResultsCount, arrIDs, arrTerms);

                // bespokeCount is the number of kept rows, so arrIDs is only resized when
                // something survived. With nothing kept, arrIDs is returned at full size and the
                // final progress update runs instead.
                if (bespokeCount > 0)
                {
                    // adjust array size
                    arrIDs = MultiArrayAdjuster.ReduceMultiArraySize(arrIDs, 0, bespokeCount);
                }
                else
                {
                    UpdateProgress(0, 0, 0, 50);
                }

                // arrResultsCount keeps its full size; only its first bespokeCount rows describe
                // the rows in arrIDs.
                return (prefixList, arrIDs, arrResultsCount);
            }
            catch (Exception ex)
            {
                // Logs the exception and rethrows it unchanged. The finally block still runs
                // afterwards, so TraceLeave is called a second time without the exception.
                Logger.TraceLeave(ex);
                throw;
            }
            finally
            {
                Logger.TraceLeave();
            }
        }

        /// <summary>
        /// Compass matches are case-sensitive, so "east-west" is found but "East-West" is not;
        /// every other option type ignores case.
        /// </summary>
        private MatchCollection ReturnMatches(string terms, int optionIndex)
        {
            return optionIndex == (int) CompoundTypes.Compass ? Regex.Matches(InputText, terms) : Regex.Matches(InputText, terms, RegexOptions.IgnoreCase);
        }

        private string ReturnTypeSeparator(int currOption)
        {
            // Settings rows are zero-based while options start at 1, so option n reads row n-1,
            // column 1 (the setting, as ConvertStylesStringArray writes it). An absent or empty
            // Settings table falls back to "^", which means no preference.
            return StyleData != null && StyleData.Settings != null && StyleData.Settings.GetLength(0) > 0 ? StyleData.Settings.ElementAtOrDefault(currOption - 1, 1) : "^";
        }

        /// <summary>
        /// A hyphen is tested before a space, so a form containing both is treated as hyphenated.
        /// </summary>
        private static int DetermineIfHyphen(string currWord)
        {
            int isHyph;
            if (currWord.IndexOf("-") > -1)
            {
                isHyph = 1;
            }
            else if (currWord.IndexOf(" ") > -1)
            {
                isHyph = 0;
            }
            else
            {
                isHyph = 2;
            }

            return isHyph;
        }

        /// <summary>
        /// Compass and number matches are always counted, prefix and fraction matches are filtered,
        /// and any other option value is rejected. Only the prefix path writes the ref outputs. For
        /// other options, prefixIndex stays 0 and reverseTerm stays false, so the match is counted
        /// in the option's own row.
        /// </summary>
        private static bool TestForStyleMatch(int currOption, Match match, string[,] arrCombos, string[,] prefixArray, string currWord, string hyphenatedTestRegex, int termCount, string[] arrTerms, ref int reverseTermIndex, ref string combinedWord,
                                              ref bool reverseTerm, ref int prefixIndex)
        {
            if ((CompoundTypes) currOption == CompoundTypes.Compass || (CompoundTypes) currOption == CompoundTypes.Number)
            {
                return true;
            }

            if ((CompoundTypes) currOption == CompoundTypes.Prefix)
            {
                return DoPrefixStyleMatch(match, arrCombos, prefixArray, currWord, hyphenatedTestRegex, termCount, arrTerms, ref reverseTermIndex, ref combinedWord, ref reverseTerm, ref prefixIndex);
            }

            if ((CompoundTypes) currOption == CompoundTypes.Fraction)
            {
                // check case of trailing numerator in fractions
                return DoFractionStyleMatch(match, currWord);
            }

            return false;
        }

        /// <summary>
        /// Runs only when AddBespokeStyles kept a row. It rebuilds prefixList by concatenating
        /// arrIDs columns 2 and 3 for each row whose first count is positive and whose second count
        /// or fix code is positive. It then fills column 4 of every row that has an instruction in
        /// column 0.
        /// </summary>
        private static string PopulatePrefixList(string prefixList, int[,] arrResultsCount, string[,] arrIDs, string[] arrTerms)
        {
            if (!string.IsNullOrEmpty(prefixList))
            {
                prefixList = string.Empty;
                for (var rowIndex = 0; rowIndex <= arrResultsCount.GetUpperBound(0); rowIndex++)
                {
                    if (arrResultsCount.ElementAtOrDefault(rowIndex, 0) > 0)
                    {
                        if (arrResultsCount.ElementAtOrDefault(rowIndex, 1) > 0 || arrResultsCount.ElementAtOrDefault(rowIndex, 3) > 0)
                        {
                            prefixList = prefixList + arrIDs.ElementAtOrDefault(rowIndex, 2) + arrIDs.ElementAtOrDefault(rowIndex, 3);
                        }
                    }
                }

                var pSigns = new PunctuationSigns();
                // The configured style option values, in configuration order. The first one that
                // column 0 starts with (IndexOf returning 0) wins and is stored in column 4, so a
                // longer sign must come before any shorter sign it begins with, or it can never be
                // chosen.
                var signs = Checks.Configuration.CheckOptionTypes.CompoundWordsStyleOptions.Map(option => option.Value).ToSeq().ToArray();

                for (var rowIndex = 0; rowIndex <= arrIDs.GetUpperBound(0); rowIndex++)
                {
                    if (!string.IsNullOrEmpty(arrIDs.ElementAtOrDefault(rowIndex, 0)))
                    {
                        var check = false;
                        for (var index = 0; index <= signs.GetUpperBound(0); index++)
                        {
                            if (arrIDs.ElementAtOrDefault(rowIndex, 0).IndexOf(signs[index]) == 0)
                            {
                                arrIDs[rowIndex, 4] = signs[index];
                                check = true;
                                break;
                            }
                        }

                        // When no sign fits, column 0 is tried against the prefix keys " term'",
                        // the form ReturnSearchInstanceText builds for settings lookups, and the
                        // first key it starts with is stored. A row matching neither keeps its
                        // column 4 as it was.
                        if (!check)
                        {
                            for (var index = 0; index <= arrTerms.GetUpperBound(0); index++)
                            {
                                if (arrIDs.ElementAtOrDefault(rowIndex, 0).IndexOf(" " + arrTerms[index] + "'") == 0)
                                {
                                    arrIDs[rowIndex, 4] = " " + arrTerms[index] + "'";
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return prefixList;
        }

        /// <summary>
        /// Visits every row from 1 to termCount + Prefix and either drops or keeps it. A row is
        /// dropped, by zeroing its counts and type, when DoPrefixMatch or DoBespokeInstanceMatch
        /// says so, when both counts are zero, or when no user settings exist and either count is
        /// zero. A kept row gets instruction strings in arrFinds, is copied into arrIDs and
        /// arrResultsCount at index arrCount, and has its source counts cleared. Returns "+" when a
        /// row was kept, otherwise the prefixList passed in, together with the kept count.
        /// </summary>
        private static (string, int) AddBespokeStyles(StyleResults styleResults, int termCount, string[] arrTerms, int[,] arrResultsCount, string[,] arrIDs, string[,] arrFinds, string prefixList, string[] prefixArr)
        {
            var arrCount = 0;
            var bespokeExists = styleResults?.BespokeExists ?? false;

            // separate each of the compound words and get the separator data
            for (var optionIndex = 1; optionIndex <= termCount + (int) CompoundTypes.Prefix; optionIndex++)
            {
                var prefixMatch = false;
                var instanceMatch = false;
                var currentPrefix = string.Empty;

                // Only prefix rows backed by an entry of arrTerms are checked against prefix
                // settings. Row Prefix reads arrTerms[0], row Prefix + 1 reads arrTerms[1], and so
                // on.
                if (optionIndex < arrTerms.Length && optionIndex >= (int) CompoundTypes.Prefix)
                {
                    currentPrefix = arrTerms.ElementAtOrDefault(optionIndex - (int) CompoundTypes.Prefix);
                    if (currentPrefix.IsNotBlank())
                    {
                        prefixMatch = DoPrefixMatch(styleResults, arrResultsCount, currentPrefix, optionIndex);
                    }
                }

                if (bespokeExists)
                {
                    // Without a matching settings row, isRowIndexChecked is -1 and setupText falls
                    // back to "^". The row is then judged only on whether one of its counts is
                    // zero.
                    var bespokeIndex = ReturnBespokeRowIndex(styleResults, arrTerms, optionIndex);
                    var isRowIndexChecked = bespokeIndex.Match(match => match, () => -1);
                    var setupText = bespokeIndex.Match(index => styleResults.Settings.ElementAtOrDefault(index, 1), () => "^");

                    instanceMatch = DoBespokeInstanceMatch(styleResults, arrResultsCount, optionIndex, instanceMatch, isRowIndexChecked, setupText);

                    // A row that is still kept and has a settings row gets a forced fix code from
                    // a "+", "-" or " " setting. Any other setting leaves the fix code unchanged.
                    if (!instanceMatch && isRowIndexChecked > -1)
                    {
                        if (setupText == "+") // combined
                        {
                            // The combined setting maps to bespoke fix code 3, held in column 3.
                            arrResultsCount[optionIndex, 3] = 3;

                            // Column 5 takes the settings row's column 2 when that has text, and
                            // otherwise a default key. Because the fix code is 3 rather than 0,
                            // that default is "|//". Column 10 copies settings column 6.
                            arrIDs[optionIndex, 5] = AddBespokeDataIdsForCombinedOrSplitSomethings(styleResults.Settings.ElementAtOrDefault(isRowIndexChecked, 2), arrResultsCount[optionIndex, 3], optionIndex, GetPrefixString(arrTerms, optionIndex - (int) CompoundTypes.Prefix));

                            arrIDs[optionIndex, 10] = styleResults.Settings.ElementAtOrDefault(isRowIndexChecked, 6);
                        }
                        else if (setupText == "-" || setupText == " ")
                        {
                            // "-" gives fix code 1 and " " gives 2. As in the combined case, the
                            // fix code is nonzero, so column 5 defaults to "|//" when settings
                            // column 2 is blank.
                            arrResultsCount[optionIndex, 3] = setupText == "-" ? 1 : 2;

                            arrIDs[optionIndex, 5] = AddBespokeDataIdsForCombinedOrSplitSomethings(styleResults.Settings.ElementAtOrDefault(isRowIndexChecked, 2), arrResultsCount[optionIndex, 3], optionIndex, GetPrefixString(arrTerms, optionIndex - (int) CompoundTypes.Prefix));

                            arrIDs[optionIndex, 10] = styleResults.Settings.ElementAtOrDefault(isRowIndexChecked, 6);

                            // swap main and reverse terms around for split words
                            var tempTerm = String.Empty;

                            var tempCount = 0;

                            // Columns 0 and 1, and columns 2 and 3, of arrFinds trade places. A
                            // blank value moves as an empty string, so a null column 0 ends up as
                            // an empty column 1.
                            if (arrFinds.ElementAtOrDefault(optionIndex, 0).IsNotBlank())
                            {
                                tempTerm = arrFinds[optionIndex, 0];
                            }
                            else
                            {
                                tempTerm = string.Empty;
                            }

                            arrFinds[optionIndex, 0] = arrFinds[optionIndex, 1];

                            if (!string.IsNullOrEmpty(tempTerm))
                            {
                                arrFinds[optionIndex, 1] = tempTerm;
                            }
                            else
                            {
                                arrFinds[optionIndex, 1] = string.Empty;
                            }

                            if (!string.IsNullOrEmpty(arrFinds.ElementAtOrDefault(optionIndex, 2)))
                            {
                                tempTerm = arrFinds[optionIndex, 2];
                            }
                            else
                            {
                                tempTerm = string.Empty;
                            }

                            if (arrFinds[optionIndex, 3].IsNotBlank())
                            {
                                arrFinds[optionIndex, 2] = arrFinds[optionIndex, 3];
                            }

                            if (!string.IsNullOrEmpty(tempTerm))
                            {
                                arrFinds[optionIndex, 3] = tempTerm;
                            }
                            else
                            {
                                arrFinds[optionIndex, 3] = string.Empty;
                            }

                            // swap hyphen status around
                            tempCount = arrResultsCount[optionIndex, 0];
                            // Counts are swapped along with their texts because AddActions pairs
                            // count column k with text column 2 + k. Swapping only one side would
                            // attach each count to the other form's text.
                            arrResultsCount[optionIndex, 0] = arrResultsCount[optionIndex, 1];
                            arrResultsCount[optionIndex, 1] = tempCount;
                        }
                    }
                }

                // if style isn't user-configured
                var bespokeCheck = (!bespokeExists && (arrResultsCount.ElementAtOrDefault(optionIndex, 0) == 0 || arrResultsCount.ElementAtOrDefault(optionIndex, 1) == 0));

                // Taken together: with no user settings, a row needs both forms present to be
                // reported. With settings, a single-form row can survive unless
                // DoBespokeInstanceMatch dropped it. A row with neither form is always dropped.
                var optionCheck = (arrResultsCount.ElementAtOrDefault(optionIndex, 0) == 0 && arrResultsCount.ElementAtOrDefault(optionIndex, 1) == 0);

                if (bespokeCheck || optionCheck || prefixMatch)
                {
                    instanceMatch = true;
                }

                // Dropping zeroes the two counts and the option type but leaves the row in place.
                // arrCount does not advance, so the next kept row takes the next free compact
                // slot.
                if (instanceMatch) // ignore this compound
                {
                    arrResultsCount[optionIndex, 0] = 0;
                    arrResultsCount[optionIndex, 1] = 0;
                    arrResultsCount[optionIndex, 2] = 0;
                }
                else // get basic info about instance
                {
                    // Marks that at least one row was kept, which is what lets PopulatePrefixList
                    // rebuild the list.
                    prefixList = "+";

                    // get output for basic instructional format
                    for (var headerIndex = 0; headerIndex < 2; headerIndex++)
                    {
                        // A count of exactly 1 is flagged with "|". For counts 1 and 4, prefixArr
                        // becomes "|" and "".
                        prefixArr[headerIndex] = arrResultsCount.ElementAtOrDefault(optionIndex, headerIndex) == 1 ? "|" : "";
                    }

                    // Take a fraction row with counts 3 and 1, no fix code, and texts A and B in
                    // columns 0 and 1: column 0 becomes "13 A^1| B" and column 4 becomes "11| B".
                    // When the second form was not counted or a fix code is set, only the first
                    // form is written and column 4 is empty.
                    if ((CompoundTypes) optionIndex == CompoundTypes.Fraction) // fraction
                    {
                        if (arrResultsCount.ElementAtOrDefault(optionIndex, 1) > 0 && arrResultsCount.ElementAtOrDefault(optionIndex, 3) == 0)
                        {
                            arrFinds[optionIndex, 0] = "1" + arrResultsCount[optionIndex, 0] + prefixArr[0] + " " + arrFinds[optionIndex, 0] + "^" + arrResultsCount[optionIndex, 1] + prefixArr[1] + " " + arrFinds[optionIndex, 1];
                            arrFinds[optionIndex, 4] = "1" + arrResultsCount[optionIndex, 1] + prefixArr[1] + " " + arrFinds[optionIndex, 1];
                        }
                        else
                        {
                            arrFinds[optionIndex, 0] = "1" + arrResultsCount[optionIndex, 0] + prefixArr[0] + arrFinds[optionIndex, 0];
                            arrFinds[optionIndex, 4] = string.Empty;
                        }
                    }
                    else if ((CompoundTypes) optionIndex == CompoundTypes.Number) // number
                    {
                        // Number rows follow the fraction layout with a leading "0" instead of
                        // "1". For counts 2 and 5 with texts A and B, column 0 becomes "02 A^5 B"
                        // and column 4 becomes "05 B".
                        if (arrResultsCount.ElementAtOrDefault(optionIndex, 1) > 0 && arrResultsCount.ElementAtOrDefault(optionIndex, 3) == 0)
                        {
                            arrFinds[optionIndex, 0] = "0" + arrResultsCount[optionIndex, 0] + prefixArr[0] + " " + arrFinds[optionIndex, 0] + "^" + arrResultsCount[optionIndex, 1] + prefixArr[0] + " " + arrFinds[optionIndex, 1];
                            arrFinds[optionIndex, 4] = "0" + arrResultsCount[optionIndex, 1] + prefixArr[1] + " " + arrFinds[optionIndex, 1];
                        }
                        else
                        {
                            arrFinds[optionIndex, 0] = "0" + arrResultsCount[optionIndex, 0] + prefixArr[0] + arrFinds[optionIndex, 0];
                            arrFinds[optionIndex, 4] = "";
                        }
                    }
                    else if ((CompoundTypes) optionIndex == CompoundTypes.Compass) // compass
                    {
                        // Compass rows use the number layout, except that column 4 always ends
                        // with "-"; it is "-" alone when only the first form is written.
                        if (arrResultsCount.ElementAtOrDefault(optionIndex, 1) > 0 && arrResultsCount.ElementAtOrDefault(optionIndex, 3) == 0)
                        {
                            arrFinds[optionIndex, 0] = "0" + arrResultsCount[optionIndex, 0] + prefixArr[0] + " " + arrFinds[optionIndex, 0] + "^" + arrResultsCount[optionIndex, 1] + prefixArr[0] + " " + arrFinds[optionIndex, 1];
                            arrFinds[optionIndex, 4] = "0" + arrResultsCount[optionIndex, 1] + prefixArr[1] + " " + arrFinds[optionIndex, 1] + "-";
                        }
                        else
                        {
                            arrFinds[optionIndex, 0] = "0" + arrResultsCount[optionIndex, 0] + prefixArr[0] + arrFinds[optionIndex, 0];
                            arrFinds[optionIndex, 4] = "-";
                        }
                    }
                    else if (optionIndex >= (int) CompoundTypes.Prefix) // anything else
                    {
                        var prefix = GetPrefixString(arrTerms, optionIndex - (int) CompoundTypes.Prefix);
                        if (arrResultsCount.ElementAtOrDefault(optionIndex, 1) > 0 && arrResultsCount.ElementAtOrDefault(optionIndex, 0) > 0 && arrResultsCount.ElementAtOrDefault(optionIndex, 3) == 0)
                        {
                            arrFinds[optionIndex, 0] = "'" + prefix + "' + " + arrResultsCount[optionIndex, 0] + prefixArr[0] + " " + arrFinds[optionIndex, 0] + "^" + arrResultsCount[optionIndex, 1] + prefixArr[1] + " " + arrFinds[optionIndex, 1];
                            arrFinds[optionIndex, 4] = "'" + prefix + "' + " + arrResultsCount[optionIndex, 1] + prefixArr[1] + " " + arrFinds[optionIndex, 1] + "/";
                            arrIDs[arrCount, 7] = prefix;
                        }
                        else if (prefix.IsNotBlank() && !prefixMatch)
                        {
                            arrFinds[optionIndex, 0] = "'" + prefix + "' + " + arrResultsCount[optionIndex, 0] + prefixArr[0] + arrFinds[optionIndex, 0];
                            arrFinds[optionIndex, 4] = "'" + prefix + "'";
                            arrIDs[arrCount, 7] = prefix;
                        }
                        else
                        {
                            // A row with no prefix text is kept with null instructions. The
                            // non-blank copies below therefore write nothing into its columns 0
                            // and 6, yet arrCount still advances.
                            arrFinds[optionIndex, 0] = null;
                            arrFinds[optionIndex, 4] = null;
                            arrIDs[arrCount, 7] = null;
                        }
                    }

                    if (!prefixMatch)
                    {
                        // set style record
                        if (arrFinds.ElementAtOrDefault(optionIndex, 0).IsNotBlank())
                        {
                            arrIDs[arrCount, 0] = arrFinds.ElementAtOrDefault(optionIndex, 0);
                        }

                        if (arrFinds.ElementAtOrDefault(optionIndex, 4).IsNotBlank())
                        {
                            arrIDs[arrCount, 6] = arrFinds.ElementAtOrDefault(optionIndex, 4);
                        }

                        if (arrFinds.ElementAtOrDefault(optionIndex, 1).IsNotBlank())
                        {
                            // Column 1 is stored with " + " appended. Columns 2 and 3 go through
                            // BespokeFormat, so they end in a single pipe.
                            arrIDs[arrCount, 1] = arrFinds.ElementAtOrDefault(optionIndex, 1) + " + ";
                        }

                        if (arrFinds.ElementAtOrDefault(optionIndex, 2).IsNotBlank())
                        {
                            arrIDs[arrCount, 2] = BespokeFormat(arrFinds.ElementAtOrDefault(optionIndex, 2));
                        }

                        if (arrFinds.ElementAtOrDefault(optionIndex, 3).IsNotBlank())
                        {
                            arrIDs[arrCount, 3] = BespokeFormat(arrFinds.ElementAtOrDefault(optionIndex, 3));
                        }

                        // Column 5 prefers the key the bespoke branch set for this row. Otherwise
                        // a row with an instruction gets a default key from its fix code; for fix
                        // code 0 that key depends on the option, e.g. "^non'|//" for a row from 4
                        // up whose prefix is "non".
                        if (arrIDs.ElementAtOrDefault(optionIndex, 5).IsNotBlank()) // use previously entered value
                        {
                            arrIDs[arrCount, 5] = arrIDs.ElementAtOrDefault(optionIndex, 5);
                        }
                        else if (arrFinds[optionIndex, 0].IsNotBlank())
                        {
                            arrIDs[arrCount, 5] = AddBespokeDataIdsForCombinedOrSplitSomethings(string.Empty, arrResultsCount[optionIndex, 3], optionIndex, GetPrefixString(arrTerms, optionIndex - (int) CompoundTypes.Prefix));
                        }

                        if (arrIDs.ElementAtOrDefault(optionIndex, 10).IsNotBlank())
                        {
                            arrIDs[arrCount, 10] = arrIDs.ElementAtOrDefault(optionIndex, 10);
                        }

                        // arrCount is always below optionIndex: it starts at 0, optionIndex starts
                        // at 1, and arrCount only advances on kept rows. The copy therefore goes
                        // into a row already visited, and clearing the source afterwards never
                        // erases it.
                        arrResultsCount[arrCount, 0] = arrResultsCount.ElementAtOrDefault(optionIndex, 0);
                        arrResultsCount[arrCount, 1] = arrResultsCount.ElementAtOrDefault(optionIndex, 1);
                        arrResultsCount[arrCount, 2] = arrResultsCount.ElementAtOrDefault(optionIndex, 2);
                        arrResultsCount[arrCount, 3] = arrResultsCount.ElementAtOrDefault(optionIndex, 3);

                        // clear out temp store from this row
                        arrResultsCount[optionIndex, 0] = 0;
                        arrResultsCount[optionIndex, 1] = 0;
                        arrResultsCount[optionIndex, 2] = 0;
                        arrResultsCount[optionIndex, 3] = 0;
                    }

                    // Counts every kept row, including those whose instructions ended up null.
                    // GetInitialList uses this total to shrink arrIDs.
                    arrCount++;
                }
            }

            return (prefixList, arrCount);
        }

        private static bool DoPrefixMatch(StyleResults styleResults, int[,] arrResultsCount, string currentPrefix, int currentOption)
        {
            // Looks the prefix up in settings first as "^" + prefix + "'" and, when that finds no
            // row, as the bare prefix. It returns true, dropping the row, when that settings row's
            // value is "^" and either count is zero. For "non" with setting "^" and counts 0 and 3
            // it returns true; with no settings row it returns false.
            var currentPrefixSettingsIndex = styleResults.Settings.GetRowIndexOfValue(0, "^" + currentPrefix + "'").Match(index => (Option<int>) index, () => styleResults.Settings.GetRowIndexOfValue(0, currentPrefix));
            return currentPrefixSettingsIndex.Match(index => styleResults.Settings.Length > index && styleResults.Settings.ElementAtOrDefault(index, 1) == "^" && arrResultsCount.ElementAtOrDefault(currentOption, 0) == 0 || styleResults.Settings.Length > index && styleResults.Settings.ElementAtOrDefault(index, 1) == "^" && arrResultsCount.ElementAtOrDefault(currentOption, 1) == 0, () => false);
        }

        private static bool DoBespokeInstanceMatch(StyleResults styleResults, int[,] arrResultsCount, int optionIndex, bool instanceMatch, int isRowIndexChecked, string setupText)
        {
            // Returns true, dropping the row, in four cases: the setting is "^" and either count
            // is zero; it is "+", "-" or " " and both counts are zero; it is "!", whatever the
            // counts; or it is blank while settings column 3 has text. Otherwise it returns the
            // instanceMatch passed in, which the caller passes as false.
            var isBlankInstance = setupText == "^" && (arrResultsCount.ElementAtOrDefault(optionIndex, 0) == 0 || arrResultsCount.ElementAtOrDefault(optionIndex, 1) == 0);

            var isCombined = (setupText == "+" && arrResultsCount.ElementAtOrDefault(optionIndex, 0) == 0 && arrResultsCount.ElementAtOrDefault(optionIndex, 1) == 0);

            var isSplit = (setupText == "-" && arrResultsCount.ElementAtOrDefault(optionIndex, 0) == 0 && arrResultsCount.ElementAtOrDefault(optionIndex, 1) == 0) ||
                          (setupText == " " && arrResultsCount.ElementAtOrDefault(optionIndex, 0) == 0 && arrResultsCount.ElementAtOrDefault(optionIndex, 1) == 0);

            var skipChecked = (setupText == "!");

            var isBlank = (setupText.IsBlank() && styleResults.Settings.ElementAtOrDefault(isRowIndexChecked, 3).IsNotBlank());

            if (isBlankInstance || isCombined || isSplit || skipChecked || isBlank)
            {
                instanceMatch = true;
            }

            return instanceMatch;
        }

        private static bool DoPrefixStyleMatch(Match match, string[,] arrCombos, string[,] arrTerms, string currWord, string hyphenatedTestRegex, int termCount, string[] arrTerms2, ref int reverseTermIndex, ref string combinedWord, ref bool reverseTerm,
                                               ref int prefixIndex)
        {
            // Decides whether a prefix match is counted and, through the ref parameters, which
            // prefix row it belongs to. Group 1 is the prefix. A setting for that prefix in
            // arrCombos other than "^" or "|" marks a reverse term and is parsed with
            // Convert.ToInt32 into reverseTermIndex. The character after the prefix then picks a
            // path: a hyphen or space leads to the separated checks; no separator leads to the
            // joined checks, which only run for reverse terms whose setting is not 3; anything
            // else is rejected.
            var prefix = match.Groups[1].ToString();
            var testText = prefix.ToLower();
            for (var i = 0; i <= arrCombos.GetUpperBound(0); i++)
            {
                if (arrCombos.ElementAtOrDefault(i, 0) == testText && arrCombos.ElementAtOrDefault(i, 1) != "^" && arrCombos.ElementAtOrDefault(i, 1) != "|")
                {
                    reverseTerm = true;
                    reverseTermIndex = Convert.ToInt32(arrCombos.ElementAtOrDefault(i, 1));
                    break;
                }
            }

            // A setting of 2 rejects any match that contains a space.
            if (reverseTermIndex == 2 && match.Value.Contains(' '))
            {
                return false;
            }

            // For a match "non stop" with prefix "non", the character after the prefix is a space,
            // so the remainder "stop" becomes combinedWord.
            var currWordSplitMatch = match.Value.Substring(prefix.Length, 1);
            var splitExists = (currWordSplitMatch == "-" || currWordSplitMatch == " ");
            if (splitExists)
            {
                var prefix1 = match.Value.Substring(prefix.Length + 1, match.Value.Length - prefix.Length - 1);
                combinedWord = prefix1.ToLower();

                // With setting 3, a remainder starting with a digit is rejected. So is an
                // all-upper-case remainder after a prefix that is not all upper case, as in
                // "Non-STOP".
                if (reverseTermIndex == 3) // single word:
                {
                    if (combinedWord.First().IsNumeric())
                    {
                        return false;
                    }

                    if (prefix.ToUpper() != prefix && prefix1 == prefix1.ToUpper())
                    {
                        return false;
                    }

                    // look for preceding separator
                    for (var i = 0; i <= arrTerms.GetUpperBound(0); i++)
                    {
                        if (arrTerms.ElementAtOrDefault(i, 0) != testText)
                        {
                            continue;
                        }

                        // The separated form is rejected when the word, or its form with an "s"
                        // added or removed, is listed between pipes in column 2 of the prefix's
                        // row. An empty list or an unlisted word ends the search, and the match
                        // goes on.
                        var error = arrTerms.ElementAtOrDefault(i, 2);
                        if (string.IsNullOrEmpty(error))
                        {
                            break;
                        }

                        var thisWordLower = currWord.ToLower();
                        // Toggles a plural form: "cats" gives "cat" and "cat" gives "cats". The
                        // word is excluded when either the singular or the plural form is
                        // listed.
                        var thisWordLower2 = thisWordLower.Substring(thisWordLower.Length - 1, 1) != "s" ? thisWordLower + "s" : thisWordLower.Substring(0, thisWordLower.Length - 1);

                        // first check whether singular or plural
                        if (!(error.Contains("|" + currWord.ToLower() + "|") || error.Contains("|" + thisWordLower2 + "|")))
                        {
                            break;
                        }

                        return false;
                    }
                }
            }
            else if (reverseTerm && reverseTermIndex != 3) // no hyphen or space
            {
                for (var i = 0; i <= arrTerms.GetUpperBound(0); i++)
                {
                    if (arrTerms.ElementAtOrDefault(i, 0) != testText)
                    {
                        continue;
                    }

                    var thisWordLower = currWord.ToLower();
                    var thisWordLower2 = thisWordLower.Substring(thisWordLower.Length - 1, 1) != "s" ? thisWordLower + "s" : thisWordLower.Substring(0, thisWordLower.Length - 1);
                    // A joined match is rejected when the word or its toggled plural appears
                    // between pipes in column 1 of the prefix's row.
                    var exceptions = arrTerms.ElementAtOrDefault(i, 1);

                    if (exceptions.Contains("|" + currWord.ToLower() + "|") || exceptions.Contains("|" + thisWordLower2 + "|"))
                    {
                        return false;
                    }

                    // check for verbs
                    var verbCheck = true;
                    // A word ending in "ing" is also tried with "ed" in its place, so
                    // "nonstopping" becomes "nonstopped". When that form is listed, the search
                    // ends without setting combinedWord and the match goes on to the remaining
                    // checks.
                    thisWordLower2 = currWord.ToLower();
                    if (thisWordLower2.Substring(thisWordLower2.Length - 3, 3) == "ing")
                    {
                        thisWordLower2 = thisWordLower2.Substring(0, thisWordLower2.Length - 3) + "ed";
                    }
                    else
                    {
                        verbCheck = false;
                    }

                    if (verbCheck && exceptions.Contains("|" + thisWordLower2 + "|"))
                    {
                        break;
                    }

                    // For "nonstop" with prefix "non", combinedWord becomes "stop".
                    combinedWord = match.Value.Substring(prefix.Length, match.Value.Length - prefix.Length);
                    combinedWord = combinedWord.ToLower();
                    break;
                }
            }
            else
            {
                // Reached by a match with no separator whose prefix is not a reverse term or has
                // setting 3; such a match is not counted.
                return false;
            }

            // exclude some cases
            if (hyphenatedTestRegex.Contains("|" + combinedWord.ToLower() + "|"))
            {
                return false;
            }

            // The counted row is Prefix + prefixIndex, where prefixIndex is the first index up to
            // termCount whose term occurs inside the lowercased prefix. An earlier term that is a
            // substring wins: with terms "mi" then "semi", the prefix "semi" lands on index 0. If
            // no term fits, prefixIndex stays 0.
            var prefixMain = match.Groups[1].ToString();
            prefixMain = prefixMain.ToLower();
            for (var i = 0; i <= termCount; i++)
            {
                var prefix1 = arrTerms2.ElementAtOrDefault(i);
                if (string.IsNullOrEmpty(prefix1) || !prefixMain.Contains(prefix1))
                {
                    continue;
                }

                prefixIndex = i;
                break;
            }

            return true;
        }

        /// <summary>
        /// Returns the pattern for the option type together with arrTerms. For an option type
        /// without a branch here, or a prefix list whose entries are all null, the terms passed in
        /// come back unchanged.
        /// </summary>
        private static (string, string[]) ReturnRegexTerms(int currOption, string terms, string[] arrTerms)
        {
            // get search term combinations and prepare regex
            if ((CompoundTypes) currOption == CompoundTypes.Compass)
            {
                terms = "(east-west|east–west)";
            }
            else if ((CompoundTypes) currOption == CompoundTypes.Prefix && !arrTerms.All(i => i == null))
            {
                // Sorting happens here, so arrTerms is reordered before prefix matching.
                // GetInitialList keeps the sorted array, and every later row lookup by term index
                // relies on this order.
                arrTerms = ArrayAdjuster.SortItRevOneD(arrTerms);

                terms = "(";
                terms += HelperStringExtensions.RemoveLastDelimiter(RegexGenerator.OptimizeRegex(arrTerms, 1, false, false), '|');
                terms += ")";
                // The term must be followed by one space that is not itself followed by a
                // dash-punctuation character or more whitespace.
                terms += " " + @"(?![\p{Pd}\s])";
            }
            else if ((CompoundTypes) currOption == CompoundTypes.Number)
            {
                // Matches a whole number, a space and a simple fraction, as in "3 1/2".
                terms = "([0-9]+ [0-9]+/[0-9]+)";
            }
            else if ((CompoundTypes) currOption == CompoundTypes.Fraction)
            {
                // Matches a digit from 1 to 9 with an optional ordinal suffix, a slash and a
                // fraction word, as in "1/half" or "2nd/quarter". The lookbehind skips it when a
                // digit, possibly followed by spaces, comes right before it.
                terms = "(?<![0-9] *)(?!-)([1-9](st|nd|rd|th)?/(half|halves|third|quarter|fifth|sixth|seventh|eighth|tenth|eleventh|twelfth|thirteenth|fourteenth|fifteenth|sixteenth|seventeenth|eighteenth|nineteenth|twentieth))";
            }

            return (terms, arrTerms);
        }

        private static string AddBespokeDataIdsForCombinedOrSplitSomethings(string currentBespokeSettings, int isChecked, int optionIndex, string prefix)
        {
            // Returns the settings text when it has any. Otherwise fix code 0 yields a default key
            // that depends on the option, with "^" + lowercased prefix + "'|//" for rows from 4
            // up; any other fix code yields "|//".
            if (currentBespokeSettings.IsNotBlank())
            {
                return currentBespokeSettings;
            }

            if (isChecked == 0)
            {
                string dataAtRow;

                if (optionIndex < 4)
                {
                    switch (optionIndex)
                    {
                        case 1:
                            dataAtRow = "1|//";
                            break;
                        case 2:
                            dataAtRow = "0|//";
                            break;
                        case 3:
                            dataAtRow = "0|1^0//";
                            break;
                        default:
                            dataAtRow = "|//";
                            break;
                    }
                }
                else
                {
                    dataAtRow = "^" + prefix?.ToLower() + "'|//";
                }

                return dataAtRow;
            }

            return "|//";
        }

        private static Option<int> ReturnBespokeRowIndex(StyleResults styleResults, string[] arrTerms, int optionIndex)
        {
            // check for user-defined styles
            var instanceText = ReturnSearchInstanceText(arrTerms, optionIndex);

            var bespokeIndex = styleResults.Settings.GetRowIndexOfValue(0, instanceText);
            if (bespokeIndex.IsNone && instanceText.IsNotBlank())
            {
                if (instanceText.Contains("'"))
                {
                    bespokeIndex = styleResults.Settings.GetRowIndexOfValue(0, instanceText.Replace("‘", "'").Replace("’", "'"));
                }
            }

            return bespokeIndex;
        }

        private static string ReturnSearchInstanceText(string[] arrTerms, int optionIndex)
        {
            string instanceText;
            // Options 1 to 3 use the same keys ConvertStylesStringArray writes into settings rows
            // 0 to 2, so those rows are found by value. Rows from 4 up use " " + term + "'", the
            // form PopulatePrefixList also matches.
            if (optionIndex < 4)
            {
                switch (optionIndex)
                {
                    case 1:
                        instanceText = "1|//";
                        break;
                    case 2:
                        instanceText = "2|//";
                        break;
                    case 3:
                        instanceText = "0|1^0//0|1^0//";
                        break;
                    default:
                        instanceText = string.Empty;
                        break;
                }
            }
            else
            {
                instanceText = " " + GetPrefixString(arrTerms, optionIndex - (int) CompoundTypes.Prefix) + "'";
            }

            var isNullDataPlaceholder = instanceText;
            if (isNullDataPlaceholder == "0")
            {
                return string.Empty;
            }

            return instanceText;
        }

        private static string GetPrefixString(string[] arrTerms, int optionIndex)
        {
            // check if array has been populated and if option number is valid
            if (optionIndex < 0 || arrTerms.Length < optionIndex)
            {
                return string.Empty;
            }

            return arrTerms.ElementAtOrDefault(optionIndex);
        }

        private (string[] terms, string[,] comboArray, int arrCount) ConvertStylesStringArray(GlobalVars.CompoundsArray search)
        {
            // Produces the prefix terms, a two-column term/setting table and the number of terms.
            // With no settings, it writes defaults into StyleData.Settings: three fixed rows, then
            // one row per term, all set to "^", so later calls and ReturnTypeSeparator see these
            // rows. Otherwise terms come from existing settings rows, and arrTerms has one slot
            // per settings row, left null for rows that are not terms. StyleData is dereferenced
            // without a null check, so it must be set before GetInitialList runs.
            var totalItemOptions = 0;
            string[] arrTerms;
            string[,] comboArray;

            // either fill array from test source OR show existing records if field is populated
            if (StyleData.Settings == null || StyleData.Settings.GetLength(0) == 0) // set default values
            {
                arrTerms = search.arrCompoundsChecked();

                // Four rows more than there are terms: three fixed rows, then each term i in row i
                // + 3.
                StyleData.Settings = new string[arrTerms.Length + 4, 8];
                comboArray = new string[arrTerms.Length, 2];

                // set hyphen / space
                StyleData.Settings[0, 0] = "1|//";
                StyleData.Settings[0, 1] = "^";
                StyleData.Settings[0, 2] = string.Empty;

                StyleData.Settings[1, 0] = "2|//";
                StyleData.Settings[1, 1] = "^";
                StyleData.Settings[1, 2] = string.Empty;

                // set generic skip row
                StyleData.Settings[2, 0] = "0|1^0//0|1^0//";
                StyleData.Settings[2, 1] = "^";
                StyleData.Settings[2, 2] = string.Empty;

                for (var i = 0; i <= arrTerms.GetUpperBound(0); i++)
                {
                    if (string.IsNullOrEmpty(arrTerms.ElementAtOrDefault(i)))
                    {
                        continue;
                    }

                    StyleData.Settings[i + 3, 0] = arrTerms.ElementAtOrDefault(i);
                    StyleData.Settings[i + 3, 1] = "^";
                    comboArray[i, 0] = StyleData.Settings[i, 0];
                    comboArray[i, 1] = StyleData.Settings[i, 1];
                    totalItemOptions++;
                }
            }
            else // convert array to simple list
            {
                arrTerms = new string[StyleData.Settings.GetLength(0)];
                comboArray = new string[StyleData.Settings.GetLength(0), 2];

                for (var i = 0; i <= StyleData.Settings.GetUpperBound(0); i++)
                {
                    var newEntry = StyleData.Settings.ElementAtOrDefault(i, 0);
                    // Only rows whose key contains a backslash followed by "l" are read as terms.
                    // The term is the key with that marker and any slashes or backslashes removed,
                    // so "\lnon/" gives "non".
                    if (string.IsNullOrEmpty(newEntry) || !newEntry.Contains(@"\l"))
                    {
                        continue;
                    }

                    if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 1)))
                    {
                        var foundEntry = newEntry.Replace(@"\l", string.Empty).Replace(" /", string.Empty).Replace("/", string.Empty).Replace("\\", string.Empty);
                        arrTerms[i] = foundEntry;
                        comboArray[i, 0] = foundEntry;
                        comboArray[i, 1] = StyleData.Settings.ElementAtOrDefault(i, 1);
                        // totalItemOptions counts only term rows, so it can be smaller than
                        // arrTerms.Length.
                        totalItemOptions++;
                    }
                    else
                    {
                        // A row with a blank setting is not a term, and its key is cleared when
                        // any other row has the same key. Of two blank-setting duplicates, the
                        // first is cleared and the later one keeps its key.
                        for (var j = 0; j <= StyleData.Settings.GetUpperBound(0); j++)
                        {
                            if (i == j || string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(j, 0)) || newEntry != StyleData.Settings.ElementAtOrDefault(j, 0))
                            {
                                continue;
                            }

                            StyleData.Settings[i, 0] = string.Empty;
                        }
                    }
                }
            }

            return (arrTerms, comboArray, totalItemOptions);
        }

        private static void AddActions(bool reverseTerm, int[,] arrResultsCount, int currOption, int prefixIndex, int hyphen, int reverseTermIndex, string currWord, Match match, string[,] arrIDs, string typeSep)
        {
            // The row is the option's own row, shifted by prefixIndex for prefix matches.
            var testIndex = currOption + prefixIndex;

            if (!reverseTerm && typeSep != "^")
            {
                arrResultsCount[testIndex, hyphen]++;
            }
            else
            {
                // Without a direct separator setting, or for a reverse term, the separator code is
                // mapped to a count column. With reverseTermIndex 0, a joined word (code 2) lands
                // in column 0, while a hyphenated word (code 1) and a spaced word (code 0) land in
                // column 1. With reverseTermIndex 1, a hyphenated word lands in column 1 and
                // everything else in column 0.
                bool isMatch;
                switch (hyphen)
                {
                    case 1:
                        isMatch = reverseTermIndex == 1;
                        break;
                    case 2:
                        isMatch = reverseTermIndex == 0;
                        break;
                    case 3:
                        isMatch = reverseTermIndex == 2;
                        break;
                    default:
                        isMatch = false;
                        break;
                }

                if (reverseTermIndex == 1)
                {
                    hyphen = isMatch ? 1 : 0;
                }
                else
                {
                    hyphen = !isMatch ? 1 : 0;
                }

                arrResultsCount[testIndex, hyphen]++;
            }

            // Column 2 of the row records the option type of the match.
            arrResultsCount[testIndex, 2] = currOption;

            // The found text, lowercased when only its first letter matches the uppercased word,
            // is stored only in a still-empty text column. The Match result is discarded because
            // the array is changed in place.
            TryCaseMatchOrReturnIt(currWord, match.Value).Match(value => AddDataIdsForExistingBespokeWords(arrResultsCount, hyphen, currWord, arrIDs, testIndex, value), () => arrIDs);
        }

        // the form found in the document fills the row's text for its column (2 for the count
        // column 0, 3 for the count column 1) when the row has none yet; a text already there stays
        private static string[,] AddDataIdsForExistingBespokeWords(int[,] arrResultsCount, int hyphen, string currWord, string[,] arrIDs, int testIndex, string value)
        {
            if (arrIDs.ElementAtOrDefault(testIndex, 2 + hyphen).IsEmpty())
            {
                arrIDs[testIndex, 2 + hyphen] = value;
            }

            return arrIDs;
        }

        // match input search text and existing found text to get the case
        private static Option<string> TryCaseMatchOrReturnIt(string foundText, string searchText)
        {
            // For foundText "NON-STOP" and searchText "Non-stop", the first letters agree and the
            // second differ, so "non-stop" is returned. "non-stop" and "NON-STOP" come back as
            // they are. An empty text on either side gives None, and nothing is stored.
            return foundText.IsNotEmpty() && searchText.IsNotEmpty() ? (Option<string>) (foundText[0] == searchText[0] && foundText[1] != searchText[1] ? searchText.ToLower() : searchText) : Option<string>.None;
        }

        private static bool DoFractionStyleMatch(Match match, string currWord)
        {
            // Keeps the match when group 1, lowercased, is "st" or when the last character of
            // currWord is "s"; any other match is not counted.
            var possError = match.Groups[1].ToString().ToLower();
            var result = true;
            if (possError != "st" && currWord.Substring(currWord.Length - 1, 1) != "s")
            {
                result = false;
            }

            return result;
        }

        private static string BespokeFormat(string match)
        {
            // Each pipe-separated part loses leading commas, then leading spaces, then an opening
            // curly quote, then trailing closing curly quotes, and the parts are rejoined to end
            // in exactly one pipe. For "a|, ‘b’" the result is "a|b|". Because commas are trimmed
            // before spaces, " ,b" keeps its comma.
            return string.Join("|", match.Split('|').Map(pair => pair.TrimStart(',').TrimStart(' ').TrimStart('‘').TrimEnd('’')).ToSeq()).TrimEnd('|') + "|";
        }

        #endregion

        /// <summary>
        /// Converts text into the correct format for the fix.
        /// </summary>
        /// <param name="spellingService">The spelling service.</param>
        /// <param name="locationType">The location sub type.</param>
        /// <param name="draftData">The whole draft data object.</param>
        /// <param name="textResult">The results of the test.</param>
        /// <param name="oldWord">The original term.</param>
        /// <param name="locationIndex">The location index.</param>
        /// <returns>The string to insert.</returns>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            // Bespoke prefix issues get their text from the fix code. Every other issue swaps
            // separators, hyphens to spaces first and spaces to hyphens otherwise, and gets an
            // empty string when the word has neither.
            Logger.TraceEnter(spellingService, locationType, draftData, textResult, oldWord, locationIndex);
            try
            {
                var fixWord = string.Empty;

                if (textResult.ClassificationOfType == (int) CompoundTypes.Prefix && textResult.Bespoke)
                {
                    var prefixLength = textResult.PrefixText.Length;

                    // Fix code 1 turns spaces into hyphens or, for a joined word, inserts a hyphen
                    // after the prefix: with prefix "non", "nonstop" becomes "non-stop". Fix code
                    // 2 does the same with a space.
                    if (textResult.FixCode == 1)
                    {
                        if (oldWord.Contains(" "))
                        {
                            fixWord = oldWord.Replace(' ', '-');
                        }
                        else
                        {
                            fixWord = oldWord.Substring(0, prefixLength) + "-" + oldWord.Substring(prefixLength, oldWord.Length - prefixLength);
                        }
                    }
                    else if (textResult.FixCode == 2)
                    {
                        if (oldWord.Contains("-"))
                        {
                            fixWord = oldWord.Replace('-', ' ');
                        }
                        else
                        {
                            fixWord = oldWord.Substring(0, prefixLength) + " " + oldWord.Substring(prefixLength, oldWord.Length - prefixLength);
                        }
                    }
                    else if (textResult.FixCode == 3)
                    {
                        // Fix code 3 removes every hyphen or, if there is none, every space; with
                        // neither, fixWord stays empty. A bespoke code outside 1 to 3 also returns
                        // an empty string.
                        var dashIndex = oldWord.IndexOf("-", StringComparison.CurrentCulture);
                        if (dashIndex > -1)
                        {
                            fixWord = oldWord.Replace("-", string.Empty);
                        }
                        else
                        {
                            dashIndex = oldWord.IndexOf(" ", StringComparison.CurrentCulture);
                            if (dashIndex > -1)
                            {
                                fixWord = oldWord.Replace(" ", string.Empty);
                            }
                        }

                        // lowercase the rest if only the first two letters are capitals
                        try
                        {
                            // Looks at the separator and the letter after it in the original word.
                            // For "NON-Stop" these are "-S", which is all upper case, while "-St"
                            // is not, so "NONStop" becomes "Nonstop". Any exception here, such as
                            // Substring at index -1 when no separator was found, is swallowed and
                            // fixWord is left as it was.
                            var firstPrefixText = oldWord.Substring(dashIndex, 2);
                            if (firstPrefixText == firstPrefixText.ToUpper() && dashIndex + 3 <= oldWord.Length)
                            {
                                var testForThree = oldWord.Substring(dashIndex, 3);
                                if (testForThree != testForThree.ToUpper())
                                {
                                    fixWord = fixWord.Substring(0, 1) + fixWord.Substring(1, fixWord.Length - 1).ToLower();
                                }
                            }
                        }
                        catch
                        {
                            // ignore
                        }
                    }

                    return fixWord;
                }

                // "east-west" becomes "east west" and "east west" becomes "east-west". A word with
                // both separators only has its hyphens replaced.
                if (oldWord.Contains("-"))
                {
                    fixWord = oldWord.Replace('-', ' ');
                }
                else if (oldWord.Contains(" "))
                {
                    fixWord = oldWord.Replace(' ', '-');
                }

                return fixWord;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(ex);
                throw;
            }
            finally
            {
                Logger.TraceLeave();
            }
        }

        /// <summary>
        /// Gets the text for the option button.
        /// </summary>
        /// <param name="locationType">The location sub type.</param>
        /// <param name="draftData">The whole draft data object.</param>
        /// <param name="textResult">The results of the test.</param>
        /// <param name="oldWord">The original term.</param>
        /// <param name="fixWord">The new term.</param>
        /// <returns>The text string.</returns>
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            Logger.TraceEnter(locationType, draftData, textResult, oldWord, fixWord);

            try
            {
                // The label is typeName + fullPrefix + commandName, and typeName starts as "^" and
                // is emptied for any combine label. Bespoke prefix issues take the command from
                // the fix code. Otherwise fix code 3 means combine; failing that, the command
                // follows what fixWord lacks: no hyphen gives hyphenate, a hyphen without a space
                // gives split, and both give combine.
                var commandName = string.Empty;
                var typeName = "^";

                if (textResult.ClassificationOfType == (int) CompoundTypes.Prefix && textResult.Bespoke)
                {
                    if (textResult.FixCode == 2)
                    {
                        commandName = "hyphenate";
                    }
                    else if (textResult.FixCode == 1)
                    {
                        commandName = "Split into two words";
                    }
                    else if (textResult.FixCode == 3)
                    {
                        typeName = string.Empty;
                        commandName = "Combine into one word";
                    }
                }
                else if (textResult.FixCode == 3)
                {
                    typeName = string.Empty;
                    commandName = "combine into one word";
                }
                else if (fixWord.IndexOf("-") == -1)
                {
                    commandName = "hyphenate";
                }
                else if (fixWord.IndexOf(" ") == -1)
                {
                    commandName = "split into two words";
                }
                else
                {
                    typeName = string.Empty;
                    commandName = "combine into one word";
                }

                // Without examples, the stored default text for the main or the reverse location
                // is returned, skipping the prefix logic.
                if (textResult.Examples == null)
                {
                    return locationType.IsMain ? textResult.DefaultTopOptionButtonText : textResult.DefaultBottomOptionButtonText;
                }

                var fullPrefix = string.Empty;

                var examples = textResult.Examples;

                if (!locationType.IsMain)
                {
                    examples = textResult.ReverseExamples;
                }

                // fullPrefix is cut from the first pipe-separated example, but the separator
                // position is searched in the whole examples string. The two agree only when the
                // separator comes before the first pipe.
                var optionGroup = examples.Split('|');

                if ((CompoundTypes) textResult.ClassificationOfType == CompoundTypes.Fraction)
                {
                    // For fractions, the command name loses its first character. typeName gains a
                    // space when fixWord has no hyphen and a hyphen when it has one, and
                    // fullPrefix is the first example's text after the separator searched for.
                    commandName = commandName.Substring(1, commandName.Length - 1);

                    if (fixWord.IndexOf("-") == -1)
                    {
                        typeName += ' ';
                    }
                    else
                    {
                        typeName += '-';
                    }

                    if (fixWord.IndexOf("-") > -1)
                    {
                        var indx = examples.IndexOf(" ", StringComparison.CurrentCulture);
                        fullPrefix = optionGroup[0].Substring(indx + 1, optionGroup[0].Length - indx - 1);
                    }
                    else
                    {
                        var indx = examples.IndexOf("-", StringComparison.CurrentCulture);
                        fullPrefix = optionGroup[0].Substring(indx + 1, optionGroup[0].Length - indx - 1);
                    }
                }
                else if (!string.IsNullOrEmpty(textResult.PrefixText))
                {
                    // With a known prefix, fullPrefix is that many leading characters of the first
                    // example, keeping the example's own case.
                    fullPrefix = optionGroup[0].Substring(0, textResult.PrefixText.Length);
                }
                else if (fixWord.IndexOf("-") > -1)
                {
                    var indx = examples.IndexOf(" ", StringComparison.CurrentCulture);
                    fullPrefix = optionGroup[0].Substring(0, indx);
                }
                else if (fixWord.IndexOf(" ") > -1)
                {
                    // Take a non-fraction issue without prefix text, with fixWord "east west" and
                    // examples starting "east-west": indx is 4, fullPrefix is "east", and the
                    // label is "^easthyphenate".
                    var indx = examples.IndexOf("-", StringComparison.CurrentCulture);
                    fullPrefix = optionGroup[0].Substring(0, indx);
                }

                return typeName + fullPrefix + commandName;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(ex);
                throw;
            }
            finally
            {
                Logger.TraceLeave();
            }
        }

        /// <summary>
        /// Gets the text for the option instruction.
        /// </summary>
        /// <param name="locationType">The location sub type.</param>
        /// <param name="locationIndex">The location index.</param>
        /// <param name="draftData">The whole draft data object.</param>
        /// <param name="textResult">The results of the test.</param>
        /// <param name="oldWord">The original term.</param>
        /// <param name="fixWord">The new term.</param>
        /// <returns>The text string.</returns>
        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            Logger.TraceEnter(locationType, locationIndex, draftData, textResult, oldWord, fixWord);
            try
            {
                // This check has no instruction text, so an empty string is always returned; the
                // try block only serves the entry and exit tracing.
                return string.Empty;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(ex);
                throw;
            }
            finally
            {
                Logger.TraceLeave();
            }
        }

        /// <summary>
        /// Gets the text for the pop-up result string.
        /// </summary>
        /// <param name="textResult">The results of the test.</param>
        /// <returns>The text string.</returns>
        public override string GetResultSummaryString(Issue textResult)
        {
            Logger.TraceEnter(textResult);
            try
            {
                // With at least one main location, each literal backslash-l pair in the found text
                // is replaced by U+201A and ten no-break spaces are appended; otherwise the
                // summary is empty.
                return textResult.MainLocationsCount > 0 ? textResult.MainTextFound.Replace(@"\l", "\u201a") + "\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0" : string.Empty;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(ex);
                throw;
            }
            finally
            {
                Logger.TraceLeave();
            }
        }

        /// <summary>
        /// Wraps up the old result data for displaying.
        /// </summary>
        /// <param name="newResult">The new result data.</param>
        /// <param name="oldResult">The old result data.</param>
        /// <param name="oldArrayIndex">The index of the old result.</param>
        /// <returns>The new result data.</returns>
        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            Logger.TraceEnter(newResult, oldResult, oldArrayIndex);
            try
            {
                // Bespoke is set from the stored fix code before the base call, so it is already
                // in place while the base method fills the rest.
                newResult.Bespoke = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 3) > 0;

                base.WrapOldResult(newResult, oldResult, oldArrayIndex);

                if (oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 2).IsNotEmpty())
                {
                    // Upper-case versions of the two found forms come from text columns 2 and 3
                    // and are set only when those columns are non-empty.
                    newResult.MainTextFoundUCase = CaseConverters.ToUpper(oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 2));
                }

                if (oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3).IsNotEmpty())
                {
                    newResult.ReverseTextFoundUCase = CaseConverters.ToUpper(oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3));
                }

                // get lowercase version but retain initial capital
                base.GetMostLowercaseVersion(newResult, true);

                // fullExamples lists the configured preference values in order. The default button
                // texts use entries 1 and 2, and a bespoke issue indexes it by its fix code, so it
                // needs more entries than the largest fix code.
                var fullExamples = Checks.Configuration.CheckPreferenceTypes.CompoundWordsStylePreferences.Map(preference => preference.Value.Value).ToSeq().ToArray();
                var fullPreferenceStyle = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 4);
                if (fullPreferenceStyle.IsNotEmpty())
                {
                    // configure options
                    newResult.DefaultTopOptionButtonText = fullPreferenceStyle.ToLower() + "-" + fullExamples[1].ToLower() + " ";
                    newResult.DefaultBottomOptionButtonText = fullPreferenceStyle.ToLower() + "-" + fullExamples[2].ToLower() + " ";
                }

                // Column 2 of the stored counts holds the option type, which decides whether a
                // prefix is read from text column 7.
                newResult.ClassificationOfType = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2);

                // get the instance
                if (newResult.ClassificationOfType == (int) CompoundTypes.Prefix)
                {
                    newResult.PrefixText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 7);
                }

                if (newResult.Bespoke)
                {
                    // A bespoke issue keeps only a top button, built from its fix code's entry.
                    // Unlike the defaults above, that text has no trailing space and replaces
                    // them.
                    newResult.FixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 3);
                    newResult.DefaultTopOptionButtonText = fullPreferenceStyle.ToLower() + "-" + fullExamples[newResult.FixCode].ToLower();
                    newResult.DefaultBottomOptionButtonText = string.Empty;
                }

                return newResult;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(ex);
                throw;
            }
            finally
            {
                Logger.TraceLeave();
            }
        }
    }
}
