/*
 * Immutable collection of report lines, one per document and test, where adding returns a new
 * report and leaves the old one unchanged.
 */
using System.Collections.Generic;
using TorvoTor.DataTypes;
using LanguageExt;

namespace PerfectIt.MultiDoc
{
    internal class SummaryReport : Record<SummaryReport>
    {
        readonly Lst<SummaryReportLine> reportLines = Lst<SummaryReportLine>.Empty;

        SummaryReport(Lst<SummaryReportLine> reportLines)
        {
            this.reportLines = reportLines;
        }

        SummaryReport()
        {
        }

        public static SummaryReport New()
        {
            return new SummaryReport();
        }

        public Either<Failure, SummaryReportLine> LineFor(string filename, string test)
        {
            // Matches on both file name and test with ordinal string equality; when no line
            // matches, the result is a Left holding a Failure instead of null.
            return reportLines.Find(x => x.fileName == filename && x.test == test)
                .ToEither(new Failure("Report line not found"));
        }


        /// <summary>
        /// A new report with the line added (written new: the dynamic test run adds a line per document).
        /// </summary>
        public SummaryReport Add(SummaryReportLine line)
        {
            return new SummaryReport(reportLines.Add(line));
        }

        public List<SummaryReportLine> Items()
        {
            // Returns a new mutable List, so changes to it do not alter the report.
            return reportLines.ToList();
        }
    }
}
