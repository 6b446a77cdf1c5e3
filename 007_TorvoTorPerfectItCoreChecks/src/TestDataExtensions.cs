/*
 * Extension methods that turn a check's raw result tables into display data: a selector
 * description, comment cells, a list of Issue objects, and a cleaned or regrouped TestData.
 * TestData carries two row-aligned 2D tables, arrResultsCount (integers, column 0 a group id where
 * zero means no result) and arrResultsString (text), plus name and description override arrays.
 * Sanitize, ClearResultsIfEmpty and SortChoiceGroups rewrite those fields on the instance they are
 * given and return that same instance. TransformToTextResultCollection then reads the tables and
 * passes each chosen row to the check's test object to fill an Issue.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Configuration;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using Logging.NLog.Tracer.Adapters;
    using PerfectIt.Styles.Legacy.DataTypes;
    using PerfectIt.DataTypes.Checks;
    using PerfectIt.DataTypes.Helpers;
    using PerfectIt.DataTypes.Styles;
    using Utilities;
    using LanguageExt;

    public static class TestDataExtensions
    {
        /// <summary>
        /// Shared by every public method below. Each one calls TraceEnter with its argument names
        /// and values, then either TraceLeave with the caught exception before a bare rethrow
        /// (which keeps the stack trace) or TraceLeave with the return value.
        /// </summary>
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(TestDataExtensions));

        public static string GetDescriptionForSelector(this CheckType testType, StyleResults styleResults, bool checking)
        {
            Logger.TraceEnter("T-SelectorDescription", null, new[] { "testType", "styleResults", "checking" }, new object[] { testType, styleResults, checking });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            string retVal;
            try
            {
                // The checking flag only changes the wording. The base text combines the gerund
                // with the check type's own SelectorDescription, and the branches below may
                // replace it for three check types.
                var checkGerund = checking ? "checking" : "checks";
                var restPref = checking ? "check" : "checkRest";
                var description = string.Format("By {0}: the {1} you select in the main window %", checkGerund, testType.SelectorDescription, restPref);

                if (testType == CheckTypes.StylePoints)
                {
                    // A null styleResults or Settings table keeps the base description. Neither
                    // special case can apply without settings.
                    if (styleResults?.Settings != null)
                    {
                        var divisionsAreUnchecked = true;

                        // Uses <= GetUpperBound(0), so every row of the 2D settings table is
                        // visited, including the last.
                        for (var i = 0; i <= styleResults.Settings.GetUpperBound(0); i++)
                        {
                            // Column 1 counts as set only when it is non-empty and not "0". For
                            // example, rows with column 1 values "0", "" and "0" leave
                            // divisionsAreUnchecked true, and the fixed viewpoints text is used.
                            if (!string.IsNullOrEmpty(styleResults.Settings[i, 1]) && styleResults.Settings[i, 1] != "0")
                            {
                                divisionsAreUnchecked = false;
                                break;
                            }
                        }

                        if (divisionsAreUnchecked == true)
                            description = "By checking viewpoints: applies viewpoints as set %";
                    }
                }
                else if (testType == CheckTypes.OxfordComma)
                {
                    if (styleResults?.Settings != null)
                    {
                        // Looks for the settings row whose column 0 names the Oxford comma type.
                        // Only the first such row is read, because of the break.
                        for (var i = 0; i <= styleResults.Settings.GetUpperBound(0); i++)
                            if (styleResults.Settings[i, 0] == "CheckOxfordType")
                            {
                                // Column 3 equal to "0" selects the alternative wording. Any other
                                // value, or no matching row, keeps the base description.
                                if (styleResults.Settings[i, 3] == "0")
                                    description = "Some Oxford comma inconsistencies may be incorrect as per settings % 2019-03-26 MAD";
                                break;
                            }
                    }
                }
                else if (testType == CheckTypes.AdditionalTasks)
                {
                    // Additional tasks use the bare selector description, with none of the gerund
                    // wording.
                    description = testType.SelectorDescription;
                }

                retVal = description;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("T-SelectorDescription", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave("T-SelectorDescription", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }

        public static string GetComment(this CheckType checkType, int iGroup, string[,] arrStringResults, bool includeExceptFor)
        {
            Logger.TraceEnter("T-GetComment", null, new[] { "checkType", "iGroup", "arrStringResults", "includeExceptFor" }, new object[] { checkType, iGroup, arrStringResults, includeExceptFor });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            string retVal;
            try
            {
                var comment = string.Empty;

                if (arrStringResults != null)
                {
                    // The column comes from the check id through GetCommentIndex. Check ids with
                    // no mapping read column 0.
                    var commentIndex = GetCommentIndex(checkType);

                    // A null results table, or an empty cell, gives an empty string. An iGroup
                    // outside the table's first dimension throws IndexOutOfRangeException, which
                    // is logged and rethrown.
                    if (!string.IsNullOrEmpty(arrStringResults[iGroup, commentIndex]))
                    {
                        comment = arrStringResults[iGroup, commentIndex];

                        if (!includeExceptFor)
                        {
                            // Convert.ToChar(34) is the double-quote character, so strQuote is a
                            // one-character string holding a quote.
                            var strQuote = Convert.ToString(Convert.ToChar(34));
                            // Removes every quoted segment together with any spaces just before
                            // it, matching non-greedily from one quote to the next. For example,
                            // Use X "except in Y" becomes Use X.
                            comment = Regex.Replace(comment, @" *\" + strQuote + @".*?\" + strQuote, string.Empty);
                        }
                    }
                }

                retVal = comment;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("T-GetComment", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave("T-GetComment", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }

        /// <summary>
        /// Maps a check id to the column of the string results table that holds that check's
        /// comment. GetComment and WriteToComment both rely on it, so a change here moves where
        /// both read and write.
        /// </summary>
        public static int GetCommentIndex(this CheckType checkType)
        {
            Logger.TraceEnter("T-GetCommentIndex", null, new[] { "checkType" }, new object[] { checkType });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            int retVal;
            try
            {
                // Ids not listed in the switch fall through with column 0. For example, id 13
                // gives 5, id 9 gives 4, id 35 gives 3, and id 5 gives 0.
                var index = 0;

                switch ((int)checkType.Id)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 7:
                    case 8:
                    case 12:
                    case 14:
                    case 16:
                    case 17:
                    case 20:
                    case 21:
                    case 42:
                        index = 2;
                        break;
                    case 13:
                    case 19:
                        index = 5;
                        break;
                    case 9:
                        index = 4;
                        break;
                    case 35:
                        index = 3;
                        break;
                }

                retVal = index;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("T-GetCommentIndex", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave("T-GetCommentIndex", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }

        /// <summary>
        /// Writes into the array passed in and returns that same array reference rather than a
        /// copy.
        /// </summary>
        public static string[,] WriteToComment(this CheckType checkType, int iGroup, string[,] arrStringResults, string commentToWrite)
        {
            Logger.TraceEnter("T-WriteToComment", null, new[] { "checkType", "iGroup", "arrStringResults", "commentToWrite" }, new object[] { checkType, iGroup, arrStringResults, commentToWrite });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            string[,] retVal;
            try
            {
                if (arrStringResults != null)
                {
                    var commentIndex = GetCommentIndex(checkType);

                    // A null or empty commentToWrite leaves the existing cell as it was, so this
                    // method cannot clear a comment.
                    if (!string.IsNullOrEmpty(commentToWrite))
                        arrStringResults[iGroup, commentIndex] = commentToWrite;
                }

                retVal = arrStringResults;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("T-WriteToComment", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave("T-WriteToComment", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }

        public static List<Issue> TransformToTextResultCollection(this TestData data)
        {
            Logger.TraceEnter("T-TransformToTextResultCollection", null, new[] { "data" }, new object[] { data });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            List<Issue> retVal;
            try
            {
                // Row-based checks take the external path, which gives one Issue per row.
                // Paragraph-based checks take the internal path, which gives one Issue per group
                // id. A null data throws before either path runs.
                retVal = !data.TestType.BasedOnParagraph ? TransformExternalToTextResultCollection(data) : TransformInternalToTextResultCollection(data);
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("T-TransformToTextResultCollection", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave("T-TransformToTextResultCollection", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }

        private static List<Issue> TransformExternalToTextResultCollection(TestData data)
        {
            var results = new List<Issue>();
            // Both lengths fall back to 0 when a table is null. The loop below stops at the
            // shorter table, so a missing string table produces no issues.
            var arrResultsCountUpperBound = data.arrResultsCount?.GetLength(0) ?? 0;
            var arrResultsStringUpperBound = data.arrResultsString?.GetLength(0) ?? 0;

            for (var i = 0; i < arrResultsCountUpperBound; i++)
            {
                if (i >= arrResultsStringUpperBound)
                    break;

                var issue = new Issue();

                // The test object fills the issue from row i. Only issues it marks as found are
                // kept.
                data.WrapOldResult(issue, i);

                if (issue.ResultIsFound)
                    results.Add(issue);
            }

            return results;
        }

        private static List<Issue> TransformInternalToTextResultCollection(TestData data)
        {
            var results = new List<Issue>();
            var arrResultsCountUpperBound = data.arrResultsCount?.GetLength(0) ?? 0;
            // Reverse matching is turned off for the three table checks named here. For all other
            // checks, rows are split between main and reverse groupings.
            var checkForReverse = data.TestType != CheckTypes.TableTitlesConsistency && data.TestType != CheckTypes.TableBoxFigureOrder && data.TestType != CheckTypes.TableTitlesMissing;
            var mainLocations = new List<ErrorGrouping>();
            var reverseLocations = new List<ErrorGrouping>();

            // Starts at row 1, so row 0 of the count table is never read on this path. Rows whose
            // column 0 is zero or less are skipped.
            for (var i = 1; i < arrResultsCountUpperBound; i++)
            {
                if (data.arrResultsCount != null && data.arrResultsCount.ElementAtOrDefault(i, 0) > 0)
                {
                    var isBespoke = data.TestType.IsItBespoke(data.arrResultsCount, i);
                    var groupId = data.arrResultsCount.ElementAtOrDefault(i, 0);

                    if (checkForReverse && !isBespoke)
                    {
                        // When columns 1 and 2 of a row differ, it counts toward the main grouping
                        // for its group id. When they are equal, it counts toward the reverse
                        // grouping. For example, a row of (3, 0, 1) adds to main group 3, and (3,
                        // 1, 1) adds to reverse group 3.
                        if (data.arrResultsCount.ElementAtOrDefault(i, 1) != data.arrResultsCount.ElementAtOrDefault(i, 2))
                        {
                            var errorGrouping = mainLocations.GetOrCreateById(groupId);
                            errorGrouping.MatchCount++;
                            // Each matching row overwrites this value, so after the loop it holds
                            // the highest row index seen for that group. That row is the one later
                            // passed to WrapOldResult.
                            errorGrouping.FirstParagraphId = i;
                        }
                        else
                        {
                            var errorGrouping = reverseLocations.GetOrCreateById(groupId);
                            errorGrouping.MatchCount++;
                            errorGrouping.FirstParagraphId = i;
                        }
                    }
                    else
                    {
                        var errorGrouping = mainLocations.GetOrCreateById(groupId);
                        errorGrouping.MatchCount++;
                        errorGrouping.FirstParagraphId = i;
                        // Bespoke is set only on this branch. Groups built on the reverse-checking
                        // branch keep their default flag.
                        errorGrouping.Bespoke = isBespoke;
                    }
                }
            }

            var groupNumber = 0;

            // Groups are emitted in ascending group id order. GroupNumber is a dense counter over
            // only the groups actually added, so it can differ from ClassicGroupNumber.
            foreach (var grouping in mainLocations.OrderBy(i => i.GroupId))
            {
                var reverseLocationGroup = reverseLocations.GetById(grouping.GroupId);
                // With reverse checking on, a non-bespoke group is dropped unless a reverse
                // grouping exists for the same id. Bespoke groups, and all groups when reverse
                // checking is off, are always kept.
                if (!grouping.Bespoke & checkForReverse && reverseLocationGroup == null)
                    continue;

                var toAdd = new Issue
                {
                    GroupNumber = groupNumber,
                    ClassicGroupNumber = grouping.GroupId,
                    MainLocationsCount = grouping.MatchCount,
                    ReverseLocationsCount = reverseLocationGroup?.MatchCount ?? 0,
                    Bespoke = grouping.Bespoke,
                    CheckReverse = checkForReverse
                };

                data.WrapOldResult(toAdd, grouping.FirstParagraphId);
                results.Add(toAdd);
                groupNumber++;
            }

            return results;
        }

        private static void WrapOldResult(this TestData data, Issue textResult, int pId)
        {
            // GetPerfectItTest returns a LanguageExt Option. When it is None, an UnimplimentedTest
            // for the same check type stands in, so the wrapping calls below always have an
            // object.
            var testCheck = data.TestType.GetPerfectItTest().IfNone(new UnimplimentedTest(data.TestType));

            textResult = testCheck.WrapOldResult(textResult, data, pId);

            if (testCheck.CheckType == CheckTypes.NumCharacters)
                textResult.ResultSummary = testCheck.GetResultSummaryExamples(textResult, data.arrResultsString);

            // Runs after the NumCharacters branch for every check and assigns ResultSummary from
            // GetResultSummaryString.
            textResult.ResultSummary = testCheck.GetResultSummaryString(textResult);
        }

        public static TestData ClearResultsIfEmpty(this TestData testData)
        {
            Logger.TraceEnter("T-ClearResultsIfEmpty", null, new[] { "testData" }, new object[] { testData });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            TestData retVal;
            try
            {
                var isEmpty = true;

                // A null or zero-length count table counts as empty. Otherwise the table is
                // non-empty as soon as any row has a positive column 0.
                if (testData.arrResultsCount != null && testData.arrResultsCount.Length != 0)
                {
                    for (var i = 0; i < testData.arrResultsCount.GetLength(0); i++)
                        if (testData.arrResultsCount[i, 0] > 0)
                        {
                            isEmpty = false;
                            break;
                        }
                }

                if (isEmpty)
                {
                    // Here emptiness is marked by setting both tables to null. Sanitize instead
                    // uses zero-sized arrays, so callers may see either form.
                    testData.arrResultsCount = null;
                    testData.arrResultsString = null;
                }

                retVal = testData;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("T-ClearResultsIfEmpty", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave("T-ClearResultsIfEmpty", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }

        public static TestData SortChoiceGroups(this TestData data)
        {
            Logger.TraceEnter("T-SortChoiceGroups", null, new[] { "data" }, new object[] { data });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            TestData retVal;
            try
            {
                // Buckets every row by its style choice group. The tuple assignment below then
                // replaces the name and description overrides and both result tables with
                // row-aligned, sorted versions.
                var choiceGroups = data.GetChoiceGroups();

                (data.CheckNameOverride, data.CheckDescriptionOverride, data.arrResultsString, data.arrResultsCount)
                    = GetSortedResultFromChoiceGroup(choiceGroups);

                retVal = data;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("T-SortChoiceGroups", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave("T-SortChoiceGroups", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }

        private static Map<StyleChoiceGroup, Lst<(string[], int[])>> GetChoiceGroups(this TestData data)
        {
            var arrResultsCountUpperBound = data.arrResultsCount?.GetLength(0) ?? 0;
            var choiceGroupCounts = Map<StyleChoiceGroup, Lst<(string[], int[])>>.Empty;

            for (var i = 0; i < arrResultsCountUpperBound; i++)
            {
                // Takes the slice at index i of both tables, so the string row and count row for
                // the same index travel together as one tuple.
                var resultsString = data.arrResultsString.Slice(i).ToArray();
                var resultsCount = data.arrResultsCount.Slice(i).ToArray();

                var choiceGroup = data.TestType.GetChoiceGroup(resultsString);

                // Rows that share a choice group are accumulated under that key through
                // AddOrAppend. Checks that have no choice-group mapping all land under
                // StyleChoiceGroup.Empty.
                choiceGroupCounts = choiceGroupCounts.AddOrAppend(choiceGroup, (resultsString, resultsCount));
            }
            return choiceGroupCounts;
        }

        public static StyleChoiceGroup GetChoiceGroup(this CheckType checkType, string[] resultsString)
        {
            Logger.TraceEnter("T-GetChoiceGroup", null, new[] { "checkType", "resultsString" }, new object[] { checkType, resultsString });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            StyleChoiceGroup retVal;
            try
            {
                // Delegates to the CheckId overload below, using the check type's Id.
                retVal = checkType.Id.GetChoiceGroup(resultsString);
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("T-GetChoiceGroup", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave("T-GetChoiceGroup", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }

        public static StyleChoiceGroup GetChoiceGroup(this CheckId checkId, string[] resultsString)
        {
            Logger.TraceEnter("T-GetChoiceGroup", null, new[] { "checkId", "resultsString" }, new object[] { checkId, resultsString });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            StyleChoiceGroup retVal;
            try
            {
                // The check id decides which string columns name and describe the choice group.
                // Ids 1 to 4 use columns 3 and 4, and the listed ids from 7 to 59 use columns 4
                // and 5. ElementAtOrDefault gives null when the row is too short.
                switch ((int)checkId)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        retVal = StyleChoiceGroup.New(StyleChoiceGroupName.New(resultsString.ElementAtOrDefault(3)), StyleChoiceGroupDescription.New(resultsString.ElementAtOrDefault(4)));
                        break;

                    case 7:
                    case 8:
                    case 16:
                    case 17:
                    case 18:
                    case 35:
                    case 59:
                        retVal = StyleChoiceGroup.New(StyleChoiceGroupName.New(resultsString.ElementAtOrDefault(4)), StyleChoiceGroupDescription.New(resultsString.ElementAtOrDefault(5)));
                        break;

                    default:
                        retVal = StyleChoiceGroup.Empty;
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("T-GetChoiceGroup", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave("T-GetChoiceGroup", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }

        private static (string[], string[], string[,], int[,]) GetSortedResultFromChoiceGroup(Map<StyleChoiceGroup, Lst<(string[], int[])>> choiceGroups)
        {
            // Flattens the map into one sequence of (name, description, string row, count row),
            // repeating each group's name and description on each of its rows. It then orders the
            // sequence by name using NullAtBackComparer. LINQ OrderBy is stable, so rows with
            // equal names keep their fold order.
            var flattened = choiceGroups
               .Fold(Seq<(string name, string description, string[] ResultsString, int[] ResultsCount)>.Empty,
                (s, value) => s.Concat(value.Item2.Map(i => (value.Item1.Name.Value, value.Item1.Description.Value, i.Item1, i.Item2))))
                .OrderBy(i => i.name, new Comparers.NullAtBackComparer())
                .ToSeq();

            // All four projections come from the same flattened sequence, so index k of names,
            // descriptions, results and counts refers to the same original row.
            var names = flattened
                .Map(i => i.name)
                .ToArray();

            var descriptions = flattened
                .Map(i => i.description)
                .ToArray();

            var results = flattened
                .Map(i => i.ResultsString)
                .To2DArray();

            var counts = flattened
                .Map(i => i.ResultsCount)
                .To2DArray();

            return (names, descriptions, results, counts);
        }

        public static TestData Sanitize(this TestData data)
        {
            Logger.TraceEnter("T-Sanitize", null, new[] { "data" }, new object[] { data });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            TestData retVal;
            try
            {
                // The table is treated as empty when it is null, or when it is exactly 2 by 2 with
                // both column-0 values zero (GetUpperBound 1 means length 2). A 2 by 2 table with
                // any non-zero group id goes on to sorting.
                if (data.arrResultsCount == null ||
                    (data.arrResultsCount.GetUpperBound(0) == 1 &&
                     data.arrResultsCount.GetUpperBound(1) == 1 &&
                     data.arrResultsCount[0, 0] == 0 &&
                     data.arrResultsCount[1, 0] == 0))
                {
                    // Empty results are stored as zero-sized arrays and empty override arrays
                    // rather than null, so later readers can take lengths without null checks.
                    data.arrResultsString = new string[0, 0];
                    data.arrResultsCount = new int[0, 0];
                    data.CheckNameOverride = Array.Empty<string>();
                    data.CheckDescriptionOverride = Array.Empty<string>();
                    retVal = data;
                }
                else
                {
                    // Non-empty data is regrouped and sorted by choice group. This replaces both
                    // tables and both override arrays on the same instance.
                    retVal = data.SortChoiceGroups();
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("T-Sanitize", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave("T-Sanitize", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }
    }
}
