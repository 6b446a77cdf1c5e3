using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;
using System.Collections.Immutable;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using static TorvoTor.PerfectIt.Core.Checks.Constants;
using Tag = TorvoTor.PerfectIt.Core.Checks.Constants.Enumerations.Tag;

namespace TorvoTor.PerfectIt.Core.Checks.Hyphenation
{
    /// <summary>
    /// Analyzer for the en dash spacing check. Only a logger is declared; behaviour comes from
    /// LegacyCheckAnalyzer.
    /// </summary>
    public class EnDashSpacesAnalyzer : LegacyCheckAnalyzer
    {
        private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter Log = Tracer.GetLogger(typeof(EnDashSpacesAnalyzer));
    }
}
