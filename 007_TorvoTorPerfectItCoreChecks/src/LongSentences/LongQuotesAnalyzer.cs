using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Issues;
using TorvoTor.Tracing;
using static TorvoTor.Tracing.TracerAdapter.Tracer;

namespace TorvoTor.PerfectIt.Core.Checks.LongSentences
{
    /// <summary>
    /// Gets all of its analysis behaviour from the legacy analyzer base.
    /// </summary>
    public class LongQuotesAnalyzer : LegacyCheckAnalyzer
    {
    }
}
