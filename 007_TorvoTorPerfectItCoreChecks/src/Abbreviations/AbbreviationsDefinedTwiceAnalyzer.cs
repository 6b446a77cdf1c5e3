namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
	using TorvoTor.Logging.NLog.Tracer.Adapters;

    /// <summary>
    /// Handles any abbreviations being repeatedly defined later in the document.
    /// </summary>
    /// <remarks>
    /// This check handles instances of the form: REGEX_UPPER(REGEX_UPPER+) - REGEX_LOWER.
    /// Examples of such cases are as follows.
    ///     - congo (democratic republic of the congo, DRC)
    ///     - independent component (IC) analysis
    ///     - personal digital assistants (PDAs)
    ///     - inspection and maintenance (I&M)
    /// </remarks>
	public class AbbreviationsDefinedTwiceAnalyzer : LegacyCheckAnalyzer
	{
		#region Fields
		/// <summary>
		/// Represents the <see cref="LoggerAdapter" /> instance for the <see cref="AbbreviationsDefinedTwiceAnalyzer" /> class.
		/// </summary>
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(AbbreviationsDefinedTwiceAnalyzer));
        #endregion Fields
	}
}
