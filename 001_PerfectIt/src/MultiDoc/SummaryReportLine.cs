/*
 * One immutable row of the summary report: the file and test it belongs to, with the names of
 * failed checks and the error messages as immutable lists.
 */
using LanguageExt;

namespace PerfectIt.MultiDoc
{
    internal class SummaryReportLine : Record<SummaryReportLine>
    {
        public readonly string fileName;
        public readonly string test;
        public readonly Lst<string> failedChecks;
        public readonly Lst<string> errors;

        public SummaryReportLine(string fileName, string test, Lst<string> failedChecks,  Lst<string> errors)
        {
            this.fileName = fileName;
            this.test = test;
            this.failedChecks = failedChecks;
            this.errors = errors;
        }
    }
}
