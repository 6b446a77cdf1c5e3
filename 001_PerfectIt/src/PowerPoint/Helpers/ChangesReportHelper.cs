/*
 * Turns one issue and its locations into rows for a changes report, one row per location. Each row
 * carries the issue, its check type, the fix details, the lowercased original text and the total
 * number of locations, and a helper reads each location's start offset from its text range.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Reports;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using System.Collections.Generic;
using System.Linq;
using System;

namespace PerfectIt.PowerPoint.Helpers
{
    public static class ChangesReportHelper 
    {
        private static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(ChangesReportHelper));

        public static Lst<ChangesReportDataItem> TransformToReportData(this IssueModel issue, IList<LocationModel> locations) =>
            locations.Map(loc => new ChangesReportDataItem
            {
                Issue = issue,
                LocationRangePosition = loc.LocationRangePosition,
                StartPosition = GetStartPosition(loc),
                FixText = loc.FixText,
                FixStatus = loc.FixStatus,
                OriginalText = loc.OriginalText.ToLower(),
                LocationsCount = locations.Count,
                Check = issue.CheckType,
            }).Freeze();

        /// <summary>
        /// Returns -1 when a location has no range. It also returns -1 when the range cannot be
        /// cast to PerfectItTextRange or its start cannot be read, so a report row is still built.
        /// </summary>
        private static int GetStartPosition(LocationModel location)
        {
            if (location.Range != null)
            {
                try
                {
                    return ((PerfectItTextRange)location.Range).Range.Start;
                }
                catch
                {
                    return -1;
                }
            }
            return -1;
        }
    }
}
