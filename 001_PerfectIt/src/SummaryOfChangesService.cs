// Written new: the summary of the changes made in a run, which the Word task pane, AutoFix and
// Cleanup present; the first commit calls it and does not hold it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace PerfectIt
{
    public static class SummaryOfChangesService
    {
        /// <summary>
        /// The text one check adds to the summary of changes: its results, followed by a line
        /// break. A multi-file run without results says so; a single-file run without results adds
        /// nothing.
        /// </summary>
        public static string PresentResults(ILoggerService logger, CheckType checkType, TestData data, FixData fixData, string docPath = "")
        {
            if (data.arrResultsCount == null || data.arrResultsCount.Length == 0)
            {
                return data.CheckRunType == CheckRunTypes.MultipleFile
                    ? "No issues found" + Environment.NewLine + Environment.NewLine
                    : string.Empty;
            }

            var results = Results.DisplayResults(checkType, data, docPath);
            return string.IsNullOrEmpty(results) ? results : results + Environment.NewLine;
        }

        /// <summary>
        /// The summary of the issues found and the changes applied in a run. Each check's entry of
        /// the total locations holds, as the pane's LogTests stores it, the locations at 0, those
        /// with a change to make at 1 and the checks with results at 2; the fixed entry's 0 and 1
        /// are summed. Checks without locations are left out.
        /// </summary>
        public static string LogSummary(AppName applicationName, Dictionary<CheckId, int[]> countTotalLocations, Dictionary<CheckId, int[]> countFixedLocations,
            int wordCount, DateTime startTime, DateTime endTime)
        {
            var name = applicationName.Value;
            var message = new StringBuilder("ERRORS FOUND IN CURRENT EDITION OF " + name.ToUpper() + Environment.NewLine);

            // The timing sentence is added only when the word count and both times are set.
            // Minutes round up, so a 61-second run reports 2 minutes.
            if (wordCount != 0 && startTime != DateTime.MinValue && endTime != DateTime.MinValue)
            {
                var minutes = (int)Math.Ceiling((endTime - startTime).TotalMinutes);
                message.Append("This document took " + minutes + (minutes == 1 ? " minute" : " minutes") + " to process and contained " + wordCount + " words.");
            }

            foreach (var entry in countTotalLocations ?? new Dictionary<CheckId, int[]>())
            {
                var total = entry.Value;
                if (total == null || total.Length < 3 || total[0] <= 0)
                {
                    continue;
                }

                var changes = total[1];
                var fixedCount = countFixedLocations != null && countFixedLocations.TryGetValue(entry.Key, out var fix) && fix != null
                    ? fix.Take(2).Sum()
                    : 0;
                var checkName = CheckTypes.GetById(entry.Key).Map(c => c.DisplayName.Value).IfNone(string.Empty);

                message.Append(Environment.NewLine + checkName + " (" + name + "): " +
                               total[0] + (total[0] != 1 ? " locations" : " location") + " of which " +
                               changes + (changes != 1 ? " changes" : " change") + ". " +
                               fixedCount + (fixedCount != 1 ? " changes were" : " change was") + " applied.");
            }

            message.Append(Environment.NewLine + Environment.NewLine + "See User Guide for further guidance on the settings and tools in the " + name + " options and menu.");
            return message.ToString();
        }
    }
}
