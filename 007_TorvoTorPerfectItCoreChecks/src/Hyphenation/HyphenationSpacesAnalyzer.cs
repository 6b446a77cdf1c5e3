using TorvoTor.Licensing;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Licensing.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.Hyphenation
{
    /// <summary>
    /// Analyzer for the hyphen versus space check; all behaviour comes from LegacyCheckAnalyzer.
    /// </summary>
    public class HyphenationSpacesAnalyzer : LegacyCheckAnalyzer
    {
        new private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(HyphenationSpacesAnalyzer));
    }
}
