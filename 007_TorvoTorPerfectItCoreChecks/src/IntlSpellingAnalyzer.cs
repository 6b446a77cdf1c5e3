using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Analyser for the spelling check
    /// </summary>
    public class IntlSpellingAnalyzer : LegacyCheckAnalyzer
    {
        /// <summary>
        /// One logger shared by every instance, named after this analyser type.
        /// </summary>
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(IntlSpellingAnalyzer));
    }
}
