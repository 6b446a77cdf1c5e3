using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using System.Collections.Generic;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Interface for an analyzer that is able to handle a specific type of check.
    /// </summary>
    public interface ICheckAnalyzer
    {
        /// <summary>
        /// Gets the type of check handled by this analyzer.
        /// </summary>
        CheckType CheckType { get; }

        /// <summary>
        /// Analyzes the draft data using the specified style for the check.
        /// </summary>
        Either<Failure, (RunResults runResults, IEnumerable<Issue> issues)> Analyze( CheckRunType runType, IDraftData draftData, StyleResults styleForCheck );
    }
}
