using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Issues;

namespace TorvoTor.PerfectIt.Core.Checks.LongSentences
{
    /// <summary>
    /// Gets all of its analysis behaviour from the legacy analyzer base.
    /// </summary>
    public class LongSentencesAnalyzer : LegacyCheckAnalyzer
    {
    }
}
