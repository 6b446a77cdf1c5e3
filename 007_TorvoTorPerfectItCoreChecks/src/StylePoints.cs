/*
 * Finds style-point inconsistencies in the input text and turns them into display strings for
 * fixes and summaries. GetInitialList reads each style point's preferences from StyleData.Settings
 * and picks one pattern per style point. It then runs two regex passes over InputText, first
 * case-sensitive and then ignoring case. Each pass goes through GetBestList, which calls Calculate
 * for every match to assign it to a style point and to grow the combined regex and the results
 * arrays. The overrides format issues from that data: WrapOldResult maps a legacy result row onto
 * an Issue, and the fix, option-button and summary methods render text by style type and fix code.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Legacy.PerfectItTests.ChecksHelpers.Objects;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.Logging;
    using TorvoTor.Spelling;
    using TorvoTor.Utilities;
    using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.ChecksHelpers;
    using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.StylePoints;
    using TorvoTor.PerfectIt.Core.Helpers;
    using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
    using LanguageExt;


    public class StylePoints : PerfectItTest
    {
        public StylePoints() : base(Configuration.CheckTypes.StylePoints) { }

        private static readonly Tracer.LoggerAdapter logger = Tracer.LogManagerAdapter.GetLogger(typeof(StylePoints));

        /// <summary>
        /// Returns the combined regex of every counted match, wrapped in parentheses and ordered.
        /// The per-style-point result tables come back through the ref parameters. When
        /// StyleData.BespokeExists is not true, it returns an empty string and leaves both ref
        /// arrays as the caller passed them.
        /// </summary>
        public string GetInitialList(ref string[,] arrString, ref int[,] arrInt)
        {
            var returnData = string.Empty;

            if (StyleData.BespokeExists == true)
            {
                var s = new Legacy.PerfectItTests.ChecksHelpers.Objects.StyleObject();
                // The fine-tuning settings feed both the pattern construction below (decimal
                // commas, minimum length, thousand separator) and the per-match decision in
                // Calculate on whether a match is counted.
                var fineTuningSettings = StylePointsFineTuner.SetUpFineTuning(s, StyleData.Settings);

                // The first dimension of patterns is the style point and the second is the
                // preference. The arrays sized from its upper bound share that style-point index.
                var patterns = s.StyleTypePatterns(fineTuningSettings.SkipDecimalCommas, fineTuningSettings.MinCharacterLength, fineTuningSettings.MinThousandSeparator);
                var ignorePatterns = new string[patterns.GetUpperBound(0) + 1];
                var selectedPreferences = new int[patterns.GetUpperBound(0) + 1];
                var badPreferences = new string[s.StylePointNames().Length];
                var lastMatch = new string[s.StylePointNames().Length];

                // Settings are replaced with the dash-adjusted copy before the loop, so the
                // preferences read below already reflect the spacing-around-dashes setup.
                var spacingAroundDashes = StylePointsHelpers.SetUpSpaceAroundDashesPreferences(StyleData.Settings);
                var preferenceForBespokeDash = spacingAroundDashes.BespokePreference;
                StyleData.Settings = spacingAroundDashes.Settings;


                for (var i = 0; i <= patterns.GetUpperBound(0); i++)
                {
                    var stylePointName = s.StylePointNames()[i].ToLower();
                    // A style point with no usable settings row is skipped here. It keeps no
                    // pattern, preference 0 and no stored bad-preference or last-match strings.
                    var stylePointIndex = GetStylePointIndex(stylePointName);
                    if (stylePointIndex.IsSome) {
                        // Column 1 of the settings row is the chosen preference, and it selects
                        // the column of patterns to search for. For example, a value of 2 picks
                        // patterns[i, 2]. Column 2 supplies the bad preferences and column 6 the
                        // last match for that style point.
                        ignorePatterns[i] = patterns[i, Convert.ToInt32(StyleData.Settings.ElementAtOrDefault((int)stylePointIndex, 1))];
                        selectedPreferences[i] = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault((int)stylePointIndex, 1));
                        badPreferences[i] = StyleData.Settings.GetValueOrEmptyString((int)stylePointIndex, 2);
                        lastMatch[i] = StyleData.Settings.GetValueOrEmptyString((int)stylePointIndex, 6);
                    }
                }


                // There are six string slots and five count slots per style point. The
                // StylePointsHelpers updates in Calculate fill them during both passes.
                var resultsString = new string[patterns.GetUpperBound(0) + 1, 6];
                var resultsCount = new int[patterns.GetUpperBound(0) + 1, 5];

                // The case-sensitive pass runs first. Its returnData and result arrays are fed
                // into the ignore-case pass, so both passes accumulate into the same results.
                var checkingIgnoreCase = false;

                (returnData, resultsString, resultsCount) = GetBestList(returnData, s, fineTuningSettings, patterns, ignorePatterns, selectedPreferences, badPreferences, lastMatch, preferenceForBespokeDash, resultsString, resultsCount, checkingIgnoreCase);

                // The second pass covers the style points flagged to ignore case and matches
                // InputText with RegexOptions.IgnoreCase.
                checkingIgnoreCase = true;

                (returnData, resultsString, resultsCount) = GetBestList(returnData, s, fineTuningSettings, patterns, ignorePatterns, selectedPreferences, badPreferences, lastMatch, preferenceForBespokeDash, resultsString, resultsCount, checkingIgnoreCase);


                // Parentheses are added only when at least one match was collected, so an empty
                // result stays empty before ordering.
                if (returnData.IsNotEmpty())
                    returnData = $"({returnData})";

                returnData = returnData.OrderRegexPattern(false);

                // The ref arrays are overwritten only on the bespoke path.
                arrString = resultsString;
                arrInt = resultsCount;
            }

            return returnData;
        }

        /// <summary>
        /// Runs one pass: builds a master pattern from the selected patterns, the style points'
        /// ignore-case flags and the current mode, then feeds each match to Calculate. If the
        /// master pattern or InputText is empty, the inputs are returned unchanged and no progress
        /// is reported.
        /// </summary>
        private (string returnData, string[,] resultsString, int[,] resultsCount) GetBestList(string returnData, Legacy.PerfectItTests.ChecksHelpers.Objects.StyleObject s, StylePointsFineTuningSettings fineTuningSettings, string[,] patterns, string[] ignorePatterns, int[] selectedPreferences, string[] badPreferences, string[] lastMatch, int preferenceForBespokeDash, string[,] resultsString, int[,] resultsCount, bool checkingIgnoreCase)
        {
            var masterPattern = StylePointsRegexHelper.GetPatternToCheck(ignorePatterns, s.StyleIgnoreCase(), checkingIgnoreCase);
            if (masterPattern.IsNotEmpty() && InputText.IsNotEmpty()) {
                // Zero-length matches are dropped, so each remaining match advances progress by
                // exactly one step.
                var matches = (checkingIgnoreCase ? Regex.Matches(InputText, masterPattern, RegexOptions.IgnoreCase) : Regex.Matches(InputText, masterPattern))
                    .Cast<Match>()
                    .Select(x => x.Value)
                    .Where(p => p.IsNotEmpty())
                    .ToList();

                UpdateProgressBasedOnMasterPattern(masterPattern);

                // Each match's updated returnData and arrays become the input for the next match,
                // so results accumulate in match order.
                foreach (var match in matches) {
                    UpdateProgress(1, 0, 0, 0);

                    (returnData, resultsString, resultsCount) = Calculate(returnData, s, fineTuningSettings, patterns, ignorePatterns, selectedPreferences, badPreferences, lastMatch, preferenceForBespokeDash, resultsString, resultsCount, checkingIgnoreCase, match);
                }

            }

            return (returnData, resultsString, resultsCount);
        }

        /// <summary>
        /// Assigns one match to style points. A style point is considered only when its ignore-case
        /// flag equals the current pass, its pattern is non-empty and the match satisfies that
        /// pattern. A matching style point's result strings are updated even if the match is then
        /// not counted.
        /// </summary>
        private (string returnData, string[,] resultsString, int[,] resultsCount) Calculate(string returnData, Legacy.PerfectItTests.ChecksHelpers.Objects.StyleObject s, StylePointsFineTuningSettings fineTuningSettings, string[,] patterns, string[] ignorePatterns, int[] selectedPreferences, string[] badPreferences, string[] lastMatch, int preferenceForBespokeDash, string[,] resultsString, int[,] resultsCount, bool checkingIgnoreCase, string match)
        {
            for (var currentPatternIndex = 0; currentPatternIndex <= patterns.GetUpperBound(0); currentPatternIndex++)
            {
                if (checkingIgnoreCase == s.StyleIgnoreCase()[currentPatternIndex] && ignorePatterns[currentPatternIndex].IsNotEmpty()
                    && match.IsRegexMatch(ignorePatterns[currentPatternIndex], checkingIgnoreCase))
                {
                    // Whether the match is counted depends on the fine-tuning settings and on that
                    // style point's selected preference.
                    var shouldAddToRegex = StylePointsHelpers.CheckIfShouldAddToRegex(match, fineTuningSettings, selectedPreferences, currentPatternIndex);

                    resultsString = StylePointsHelpers.UpdateStringValuesForStylePoints(resultsString, preferenceForBespokeDash, patterns, currentPatternIndex, shouldAddToRegex, fineTuningSettings, InputText);

                    // Counting stops at the first style point that accepts the match, so one match
                    // is counted at most once. A matching style point that rejects it lets the
                    // loop try later ones.
                    if (shouldAddToRegex == true)
                    {
                        // Counts are updated first, then the match is added to the combined regex.
                        // The tempData this returns is stored with the bad preferences and last
                        // match for this style point.
                        resultsCount = StylePointsHelpers.UpdateArrayCounts(resultsCount, selectedPreferences, currentPatternIndex);
                        (returnData, var tempData) = StylePointsRegexHelper.AddMatchToRegex(match, returnData, resultsString, currentPatternIndex, resultsString[currentPatternIndex, 0]);
                        resultsString = StylePointsHelpers.UpdateArrayStrings(resultsString, badPreferences, lastMatch, currentPatternIndex, tempData);
                        break;
                    }
                }
            }

            return (returnData, resultsString, resultsCount);
        }

        /// <summary>
        /// Estimates work from text length and pattern length using integer division, so text under
        /// 1,000 characters or a pattern under 100 characters gives 0. Example: 250,000 characters
        /// and a 450-character pattern give 250 * 4 = 1,000, then 1,000 / 10 = 100.
        /// </summary>
        private void UpdateProgressBasedOnMasterPattern(string masterPattern)
        {
            var progress = InputText.Length / 1000 * (masterPattern.Length / 100);
            progress /= 10;

            UpdateProgress(0, progress, 25, 0);
        }

        /// <summary>
        /// Returns the first row of StyleData.Settings whose column 0 matches the
        /// already-lowercased name and whose column 1 is non-empty and not "Yes". None leaves that
        /// style point unset in GetInitialList.
        /// </summary>
        private Option<int> GetStylePointIndex(string stylePointName)
        {
            for (var index = 0; index <= StyleData.Settings.GetUpperBound(0); index++)
            {
                if (stylePointName == StyleData.Settings.ElementAtOrDefault(index, 0).ToLower() && StyleData.Settings.ElementAtOrDefault(index, 1).IsNotEmpty()
                    && StyleData.Settings.ElementAtOrDefault(index, 1) != "Yes")
                {
                    return index;
                }
            }

            return Option<int>.None;
        }

        /// <summary>
        /// Delegates to StylePointsFixText using the style type, fix code and fine-tuning data
        /// stored on the issue. The other parameters do not affect the result.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, int locationIndex)
        {
            var fixWord = StylePointsFixText.GetFixText(issue.ClassificationOfType, oldWord, issue.FixCode, issue.FineTuningData);

            return fixWord;
        }

        /// <summary>
        /// Adds alternative forms to the fix text for ordinals, dash and quotes-with-punctuation
        /// issues. An empty fix word and all other style types return fixWord unchanged.
        /// </summary>
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, string fixWord)
        {
            if (fixWord.IsNotEmpty() == true)
            {
                if ((StyleTypes)issue.ClassificationOfType == StyleTypes.Ordinals)
                {
                    string returnData;
                    // Fix code 2 appends the closing superscript tag and its HTML-escaped form,
                    // and code 3 the opening tag. Other codes leave the word as is.
                    switch (issue.FixCode)
                    {
                        case 2:
                            returnData = fixWord + "</sup> or &lt;/sup&gt;";
                            break;
                        case 3:
                            returnData = fixWord + "<sup> or &lt;sup&gt;";
                            break;
                        default:
                            returnData = fixWord;
                            break;
                    }

                    return returnData;
                }

                if ((StyleTypes)issue.ClassificationOfType == StyleTypes.SpacingAroundDashes
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.ConvertHyphenToEnDash)
                {
                    return GetDashFixText(fixWord);
                }

                if ((StyleTypes)issue.ClassificationOfType == StyleTypes.QuotesWithPunctuation)
                {
                    switch (issue.FixCode)
                    {
                        case 1:
                            return fixWord + " or .";
                        case 2:
                            return fixWord + " / .";
                        default:
                            return fixWord;
                    }
                }
            }

            return fixWord;
        }

        /// <summary>
        /// Chooses a suffix by dash type and whether the word contains a space. An en dash is
        /// tested before an em dash, so text containing both gets the en-dash suffix. A word with
        /// neither dash is returned unchanged.
        /// </summary>
        private static string GetDashFixText(string fixWord)
        {
            if (fixWord.Contains(ControlCharacters.EnDash) && fixWord.Contains(' '))
            {
                return fixWord + " or ";
            }

            if (fixWord.Contains(ControlCharacters.EnDash) && !fixWord.Contains(' '))
            {
                return fixWord + " (with 4/18 space) or ";
            }

            if (fixWord.Contains(ControlCharacters.EmDash) && fixWord.Contains(' '))
            {
                return fixWord + " or ";
            }

            if (fixWord.Contains(ControlCharacters.EmDash) && !fixWord.Contains(' '))
            {
                return fixWord + " (unspaced) or ";
            }

            return fixWord;
        }

        /// <summary>
        /// No instruction text is produced for any style point.
        /// </summary>
        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue issue, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        /// <summary>
        /// Only issues with at least one main location get a summary, and the style type doubles as
        /// the index into StylePointNames. The first group adds the found text with en dashes shown
        /// as hyphens. The second group shows only the name and count, e.g. "&lt;name&gt; = 4". Any
        /// other type returns an empty string.
        /// </summary>
        public override string GetResultSummaryString(Issue issue)
        {
            if (issue.MainLocationsCount > 0)
            {
                var s = new Legacy.PerfectItTests.ChecksHelpers.Objects.StyleObject();

                var stylePointNames = s.StylePointNames();
                if ((StyleTypes)issue.ClassificationOfType == StyleTypes.AbbreviationFormat
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.Currency
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.DatesNonBreakingSpaces
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.Decades
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.Decimals
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.MeasurementNonBreakingSpaces
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.Ordinals
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.ThousandSeparator)
                {
                    return $"{stylePointNames[issue.ClassificationOfType]} = {issue.MainLocationsCount} ({issue.MainTextFound.Replace(ControlCharacters.EnDash, ControlCharacters.Hyphen)})";
                }

                if ((StyleTypes)issue.ClassificationOfType == StyleTypes.SpacingAroundDashes
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.ConvertHyphenToEnDash
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.Percentages
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.Xfold
                    || (StyleTypes)issue.ClassificationOfType == StyleTypes.QuotesWithPunctuation)
                {
                    return $"{stylePointNames[issue.ClassificationOfType]} = {issue.MainLocationsCount}";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// oldArrayIndex counts only rows whose string column 0 is non-empty. Example: if those
        /// rows are 1, 4 and 7, an index of 2 maps to row 7. An index of 3 or more leaves newResult
        /// untouched and skips the base call.
        /// </summary>
        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            var positionsOfStylePoints = Seq<int>.Empty;

            for (var i = 0; i <= oldResult.arrResultsString.GetUpperBound(0); i++)
            {
                if (oldResult.arrResultsString.ElementAtOrDefault(i, 0).IsNotEmpty()) {
                    positionsOfStylePoints = positionsOfStylePoints.Add(i);
                }
            }

            if (oldArrayIndex < positionsOfStylePoints.Count)
            {
                oldArrayIndex = positionsOfStylePoints[oldArrayIndex];

                base.WrapOldResult(newResult, oldResult, oldArrayIndex);

                // These are assigned after the base call, so the fine-tuning string, style type
                // and fix code always come from the mapped row's columns.
                newResult.FineTuningData = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 1);
                newResult.ClassificationOfType = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2);
                newResult.FixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 3);
            }

            return newResult;
        }
    }
}
