/*
 * Finds the terms of a style's find-and-replace table in the input text and turns each hit into an
 * issue for review. ContractionsAndReplacementsBase.GetInitialList builds a lookup of table terms,
 * counts each one with CountTerm, and fills the legacy string and count arrays along with an
 * escaped alternation pattern. The subclasses later read those rows back in WrapOldResult.
 * PreferredSpelling offers the other form as the fix and copies the case-sensitive and
 * within-replacement flags onto the issue. WarningWords offers no fix, only "Leave in", and
 * accepts a style choice only when it has a search term and no replacement.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using LanguageExt;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.ContractionsAndReplacements
{
    using ApplyOption = System.Func<string, Core.DataTypes.Issue, int, Core.DataTypes.Issue>;
    using static LanguageExt.Prelude;
    using static TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.CommonValidators;

    /// <summary>
    /// Shared by the checks whose results come from the find-and-replace table; each subclass
    /// supplies only its check type, its UI strings and its result wrapping.
    /// </summary>
    public abstract class ContractionsAndReplacementsBase : PerfectItTest
    {
        #region Private Logging Support

        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(ContractionsAndReplacementsBase));

        #endregion Private Logging Support

        public ContractionsAndReplacementsBase(CheckType checkType) : base(checkType) { }

        /// <summary>
        /// Counts each term of the style's find-and-replace table in the text (a whole term, case
        /// kept only for a case-sensitive entry). Where the replacement holds the term ("Ltd" to
        /// "Ltd."), text that already reads the replacement is not counted. Each term found gives a
        /// row: string columns 0 the term, 1 its replacement, the check's style column the comment,
        /// 6 the detailed explanation; count columns 0 how often it occurs, 2 set to 1 for a
        /// case-sensitive entry, 3 set to 1 when the term lies within its replacement. The pattern
        /// returned lists the terms found, each followed by "|".
        /// </summary>
        public string GetInitialList(ref string[,] arrResultsString, ref int[,] arrResultsCount)
        {
            // A null input is scanned as empty, so every count is 0 and the method returns an
            // empty pattern.
            var text = InputText ?? string.Empty;
            // Each term maps to its last row in the table, so a repeated term is counted once,
            // using the settings of its final row.
            var lookup = GetFindToFindReplaceIndexLookup();
            var rows = new List<System.Tuple<int, int, bool, bool>>();
            var done = 0;
            foreach (var item in lookup)
            {
                // Progress is reported before each term is counted, running from 0 up to one less
                // than the number of terms.
                UpdateProgress(done++, lookup.Count);
                var replace = StyleData.FindReplace.ElementAtOrDefault(item.Value, 1) ?? string.Empty;
                // An entry is case-sensitive when column 3 reads "True" in any casing; any other
                // value, or a missing cell, means case is ignored.
                var caseSensitive = string.Equals(StyleData.FindReplace.ElementAtOrDefault(item.Value, 3), bool.TrueString, StringComparison.OrdinalIgnoreCase);
                // For example, term "Ltd" with replacement "Ltd." gives withinFix true, while term
                // "colour" with replacement "color" gives false.
                var withinFix = item.Key.Length > 0 && replace.IndexOf(item.Key, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) > -1;
                var count = CountTerm(text, item.Key, replace, caseSensitive, withinFix);
                if (count > 0)
                    rows.Add(System.Tuple.Create(item.Value, count, caseSensitive, withinFix));
            }

            // When no term is found, the ref arrays are left exactly as the caller passed them.
            if (rows.Count == 0)
                return string.Empty;

            // The array has at least eight columns so that column 6 fits, and it is wider if the
            // style column lies beyond that.
            arrResultsString = new string[rows.Count, Math.Max(8, CheckType.StyleIndex + 1)];
            // Count column 1 is never set here, so it stays 0.
            arrResultsCount = new int[rows.Count, 4];
            var pattern = string.Empty;
            for (var i = 0; i < rows.Count; i++)
            {
                var row = rows[i].Item1;
                arrResultsString[i, 0] = StyleData.FindReplace.ElementAtOrDefault(row, 0);
                arrResultsString[i, 1] = StyleData.FindReplace.ElementAtOrDefault(row, 1);
                arrResultsString[i, CheckType.StyleIndex] = StyleData.FindReplace.ElementAtOrDefault(row, 2);
                arrResultsString[i, 6] = StyleData.FindReplace.ElementAtOrDefault(row, 7);
                arrResultsCount[i, 0] = rows[i].Item2;
                arrResultsCount[i, 2] = rows[i].Item3 ? 1 : 0;
                arrResultsCount[i, 3] = rows[i].Item4 ? 1 : 0;
                // Each term is escaped so its punctuation matches literally, and the pattern keeps
                // a trailing "|": the terms "Ltd" and "e.g." give "Ltd|e\.g\.|".
                pattern += System.Text.RegularExpressions.Regex.Escape(arrResultsString[i, 0]) + "|";
            }

            return pattern;
        }

        /// <summary>
        /// Counts the matches of one term in the text; a null or empty term counts 0.
        /// </summary>
        private static int CountTerm(string text, string term, string replace, bool caseSensitive, bool withinFix)
        {
            if (string.IsNullOrEmpty(term))
                return 0;
            var comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // Word edges are enforced only on a side where the term begins or ends with a letter
            // or digit, so "e.g." must not follow a word character but may be followed by
            // anything.
            var pattern = (char.IsLetterOrDigit(term[0]) ? @"(?<!\w)" : string.Empty)
                + System.Text.RegularExpressions.Regex.Escape(term)
                + (char.IsLetterOrDigit(term[term.Length - 1]) ? @"(?!\w)" : string.Empty);
            // offset is the term's position inside the replacement, so i.Index - offset is where a
            // full replacement would begin in the text.
            var offset = withinFix ? replace.IndexOf(term, comparison) : 0;
            // A match is skipped only when the text from that start already equals the
            // replacement. With "Ltd" to "Ltd.", the text "Ltd. and Ltd" has a match at 0 that
            // reads "Ltd." and is skipped, and a match at 9 that reads "Ltd" and is counted,
            // giving 1. A match closer to the start than offset is always counted.
            return System.Text.RegularExpressions.Regex
                .Matches(text, pattern, caseSensitive ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase)
                .Cast<System.Text.RegularExpressions.Match>()
                .Count(i => !withinFix || i.Index < offset || string.Compare(text, i.Index - offset, replace, 0, replace.Length, comparison) != 0);
        }

        /// <summary>
        /// Returns a dictionary of Find values to their index in the find replace table.
        /// </summary>
        private Dictionary<string, int> GetFindToFindReplaceIndexLookup()
        {
            Dictionary<string, int> findToFindReplaceIndexLookup = new Dictionary<string, int>();

            // With no style data or no table the lookup is empty, so GetInitialList finds nothing.
            if (StyleData?.FindReplace == null)
            {
                return findToFindReplaceIndexLookup;
            }

            // The FindReplace property actually has the form returned by the most JSON, namely
            // [
            //   [pattern1, replacement1],
            //   [pattern2, replacement2], ...  
            // ]
            for (int index = 0; index < StyleData.FindReplace.GetLength(0); ++index)
            {
                var find = StyleData.FindReplace.ElementAtOrDefault(index, 0);

                // Rows with no term in column 0 are skipped.
                if (find != null)
                {
                    // A repeated term is overwritten with the later row's index, so no
                    // duplicate-key exception is raised and the last row wins.
                    if (findToFindReplaceIndexLookup.ContainsKey(find))
                    {
                        findToFindReplaceIndexLookup[find] = index;
                    }
                    else
                    {
                        findToFindReplaceIndexLookup.Add(find, index);
                    }
                }
            }

            return findToFindReplaceIndexLookup;
        }
    }

    /// <summary>
    /// Reports text that uses a table term where the style prefers its replacement, and offers the
    /// other form as the fix.
    /// </summary>
    public class PreferredSpelling : ContractionsAndReplacementsBase
    {
        public PreferredSpelling() : base(Configuration.CheckTypes.PreferredSpelling) { }

        #region Private Logging Support

        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(PreferredSpelling));

        #endregion Private Logging Support

        public override int MinSpellingVariations => 1;

        public override string GetFixString(
            ISpellingService spellingService,
            LocationTypes locationType,
            IDraftData draftData,
            Core.DataTypes.Issue textResult,
            string oldWord,
            int locationIndex)
        {
            Log.TraceEnter(spellingService, locationType, draftData, textResult, oldWord, locationIndex);
            try
            {
                // In the main location the fix is ReverseTextFound; in any other location the
                // direction is reversed and MainTextFound is offered.
                var suggested = locationType.IsMain ? textResult.ReverseTextFound : textResult.MainTextFound;

                if (!textResult.CaseSensitive)
                {
                    // Only an entry that ignores case copies the capitalization of the word found
                    // in the text; a case-sensitive entry keeps the table's own casing.
                    suggested = MatchCapitalization(oldWord, suggested);
                }

                return Log.TraceLeave(null, suggested);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }

        // UI text
        // From PiButtonBase:
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord, string fixWord)
        {
            Log.TraceEnter(locationType, draftData, textResult, oldWord, fixWord);
            try
            {
                // The button shows the fix word unchanged.
                return Log.TraceLeave(null, fixWord);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }

        public override string GetOptionInstructionString(
            LocationTypes locationType,
            int locationIndex,
            IDraftData draftData,
            Core.DataTypes.Issue textResult,
            string oldWord,
            string fixWord)
        {
            Log.TraceEnter(locationType, locationIndex, draftData, textResult, oldWord, fixWord);
            try
            {
                // This check shows no instruction text.
                return Log.TraceLeave(null, string.Empty);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }

        // From PiTestUI
        public override string GetResultSummaryString(Core.DataTypes.Issue textResult)
        {
            Log.TraceEnter(textResult);
            try
            {
                // An issue with no found text gets an empty summary rather than a sentence with
                // blank terms.
                if (string.IsNullOrEmpty(textResult.MainTextFound))
                {
                    return Log.TraceLeave(null, string.Empty);
                }
                else
                {
                    return Log.TraceLeave(null, $"{textResult.ReverseTextFound} should be used instead of {textResult.MainTextFound}");
                }
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }

        public override Core.DataTypes.Issue WrapOldResult(Core.DataTypes.Issue newResult, Core.DataTypes.TestData oldResult, int oldArrayIndex)
        {
            Log.TraceEnter(newResult, oldResult, oldArrayIndex);
            try
            {
                // The base wrapping fills the common fields first, and the lines after it then set
                // this check's own fields over them.
                base.WrapOldResult(newResult, oldResult, oldArrayIndex);
                base.GetMostLowercaseVersion(newResult, false);

                newResult.DefaultBottomOptionButtonText = string.Empty;
                newResult.PersonalTitles = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);

                // Count columns 3 and 2 hold the within-replacement and case-sensitive flags,
                // which GetInitialList writes as 1 or 0.
                newResult.SearchWordWithinFix = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 3) == 1;

                newResult.CaseSensitive = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2) == 1;

                newResult.Bespoke = true;

                return Log.TraceLeave(null, newResult);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }
    }

    /// <summary>
    /// Flags table terms that need a second look in context; nothing is replaced, and the only
    /// choice offered is to leave the text in.
    /// </summary>
    public class WarningWords : ContractionsAndReplacementsBase
    {
        public WarningWords() : base(Configuration.CheckTypes.WarningWords) { }

        #region Private Logging Support

        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(WarningWords));

        #endregion Private Logging Support

        public override string GetFixString(
            ISpellingService spellingService,
            LocationTypes locationType,
            IDraftData draftData,
            Core.DataTypes.Issue textResult,
            string oldWord,
            int locationIndex)
        {
            Log.TraceEnter(spellingService, locationType, draftData, textResult, oldWord, locationIndex);
            try
            {
                // No fix is offered, so the fix string is empty.
                return Log.TraceLeave(null, string.Empty);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }

        // UI text
        // From PiButtonBase:
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord, string fixWord)
        {
            Log.TraceEnter(locationType, draftData, textResult, oldWord, fixWord);
            try
            {
                // The option button has no label because there is no fix to apply.
                return Log.TraceLeave(null, string.Empty);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }

        public override string GetOptionInstructionString(
            LocationTypes locationType,
            int locationIndex,
            IDraftData draftData,
            Core.DataTypes.Issue textResult,
            string oldWord,
            string fixWord)
        {
            Log.TraceEnter(locationType, locationIndex, draftData, textResult, oldWord, fixWord);
            try
            {
                // The only instruction offered is to keep the text as it is.
                return Log.TraceLeave(null, "Leave in");
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }

        // From PiTestUI
        public override string GetResultSummaryString(Core.DataTypes.Issue textResult)
        {
            Log.TraceEnter(textResult);
            try
            {
                if (string.IsNullOrEmpty(textResult.MainTextFound))
                {
                    return Log.TraceLeave(null, string.Empty);
                }
                else
                {
                    // The found text and the StyleTip are separated by four spaces.
                    return Log.TraceLeave(null, $"{textResult.MainTextFound}    {textResult.StyleTip} to make sure this is correct in this context.");
                }
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }

        public override Core.DataTypes.Issue WrapOldResult(Core.DataTypes.Issue newResult, Core.DataTypes.TestData oldResult, int oldArrayIndex)
        {
            Log.TraceEnter(newResult, oldResult, oldArrayIndex);
            try
            {
                // This calls through to the grandparents
                var ret = base.WrapOldResult(newResult, oldResult, oldArrayIndex);

                GetMostLowercaseVersion(newResult, false);

                newResult.Bespoke = true;
                return Log.TraceLeave(null, newResult);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }

        public override Validation<Failure, StyleChoice> Validate(StyleChoice choice)
        {
            Log.TraceEnter(choice);
            try
            {
                // Bind short-circuits, so ShouldNotHaveReplaceTerm runs only when
                // ShouldHaveSearchTerm succeeds, and a choice missing its search term reports only
                // that failure.
                return Log.TraceLeave(null, ShouldHaveSearchTerm(choice).Bind(ShouldNotHaveReplaceTerm));
            }
            catch (Exception ex)
            {
                Log.TraceLeave(ex);
                throw;
            }
        }
    }
}
