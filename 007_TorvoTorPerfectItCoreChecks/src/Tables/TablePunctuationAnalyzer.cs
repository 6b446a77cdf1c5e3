/*
 * Ties the table punctuation check to the shared legacy analysis path. The class adds no methods
 * of its own. Its constructor passes CheckTypes.TablePunc, along with the five injected services,
 * unchanged to LegacyCheckAnalyzer, so all analysis behaviour is inherited.
 */
namespace TorvoTor.PerfectIt.Core.Checks.Tables
{
	using TorvoTor.Logging;
	using TorvoTor.Logging.NLog.Tracer.Adapters;
	using TorvoTor.PerfectIt.Core.DataTypes;
	using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
	using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

	/// <summary>
	/// Analyzer for the TablePunctuation check.
	/// </summary>
	public class TablePunctuationAnalyzer : LegacyCheckAnalyzer
	{
		/// <summary>
		/// The check type is the only value this class supplies itself. Changing it would bind this
		/// analyzer to a different check.
		/// </summary>
		public TablePunctuationAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
		    : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.TablePunc, logger, spellingService, featuresService, sectionsService, fixService)
		{
		}

		/// <summary>
		/// A single static logger, created once per type and obtained with this class's type, so
		/// all instances share it.
		/// </summary>
		private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(TablePunctuationAnalyzer));
	}
}
