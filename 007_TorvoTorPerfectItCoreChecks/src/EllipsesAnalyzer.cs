using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.Core.Checks.ControlFiles;
using TorvoTor.PerfectIt.Core.Analysis;
using TorvoTor.PerfectIt.Core.Analysis.Results;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Ellipses check - analyzer
    /// </summary>
    public class EllipsesAnalyzer :LegacyCheckAnalyzer
    {
        /// <summary>
        /// One logger per class, shared by all instances because it is static, with log entries
        /// attributed to EllipsesAnalyzer.
        /// </summary>
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(EllipsesAnalyzer));

	}
}
