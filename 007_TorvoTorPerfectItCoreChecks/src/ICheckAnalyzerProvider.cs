using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Interface for a class that is able to provide analyzers for different check types.
    /// </summary>
    public interface ICheckAnalyzerProvider
    {
        /// <summary>
        /// Gets the check analyzer for a specific <see cref="CheckType"/> if available.
        /// </summary>
        Option<ICheckAnalyzer> GetCheckAnalyzer( CheckType checkType );
    }
}
