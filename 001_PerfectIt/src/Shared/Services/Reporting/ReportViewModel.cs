// Written new: the state of the Word task pane's HTML report; the first commit does not hold it.
using System;

namespace PerfectIt.Shared.Services.Reporting
{
    /// <summary>
    /// The report's file name, its stylesheet path, the total clicks and the action that writes
    /// the acronym table. Values are replaced through With, which returns a new instance.
    /// </summary>
    public sealed class ReportViewModel
    {
        public ReportViewModel(string fileName, string stylePath, int totalClicks, Action acronymReport)
        {
            FileName = fileName;
            StylePath = stylePath;
            TotalClicks = totalClicks;
            AcronymReport = acronymReport;
        }

        /// <summary>
        /// No report yet: no file name, so the first report builds one.
        /// </summary>
        public static readonly ReportViewModel Empty = new ReportViewModel(null, null, 0, () => { });

        public string FileName { get; }

        public string StylePath { get; }

        public int TotalClicks { get; }

        public Action AcronymReport { get; }

        public ReportViewModel With(string fileName, string stylePath, int totalClicks, Action acronymReport) =>
            new ReportViewModel(fileName, stylePath, totalClicks, acronymReport);
    }
}
