/*
 * Holds one row of a changes report: its issue and check, the original and replacement text, where
 * it sits, its fix status and how many locations it covers.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using PerfectIt.PowerPoint.Models;

namespace PerfectIt.PowerPoint.Reports
{
    public class ChangesReportDataItem
    {
        public IssueModel Issue { get; set; }
        public CheckType Check { get; set; }

        public string OriginalText { get; set; }
        public string FixText { get; set; }
        public (int position, int length) LocationRangePosition { get; set; }
        public int StartPosition { get; set; }
        public FixStatusTypes FixStatus { get; set; }
        public int LocationsCount { get; set; }
    }
}
