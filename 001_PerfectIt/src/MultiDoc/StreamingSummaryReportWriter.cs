/*
 * Writes a plain-text summary to a caller-owned stream: a bracketed document name with its test,
 * then tab-indented failed checks and errors.
 */
using System.IO;

namespace PerfectIt.MultiDoc;

class StreamingSummaryReportWriter
{
    private readonly Stream log;

    /// <summary>
    /// The stream is stored as given, and this class never closes it.
    /// </summary>
    public StreamingSummaryReportWriter(Stream log)
    {
        this.log = log;
    }

    public void AddTest(string documentName, string test)
    {
        log.WriteLine("[" + documentName + "]: " + test);
    }

    public void AddFailedCheck(string checkName)
    {
        log.WriteLine("\t" + checkName);
    }

    public void AddError(string error)
    {
        log.WriteLine("\t[ERR]: " + error);
    }
}
