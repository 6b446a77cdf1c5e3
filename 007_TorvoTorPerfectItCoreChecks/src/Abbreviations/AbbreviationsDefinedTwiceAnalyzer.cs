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
		public AbbreviationsDefinedTwiceAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
		    : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevDefinedTwice, logger, spellingService, featuresService, sectionsService, fixService)
		{
		}

		#region Fields
		/// <summary>
		/// Represents the <see cref="LoggerAdapter" /> instance for the <see cref="AbbreviationsDefinedTwiceAnalyzer" /> class.
		/// </summary>
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(AbbreviationsDefinedTwiceAnalyzer));
        #endregion Fields
	}
}
