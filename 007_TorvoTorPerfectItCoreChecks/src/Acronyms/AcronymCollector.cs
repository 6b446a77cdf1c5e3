/*
 * Tracks acronym lookup state: acronyms already found, those found but excluded or ignored, a
 * bespoke acronym list, and a found count. All are plain read-write properties. The constructor
 * starts each list as an empty Seq and the count at zero, with the same enter and leave tracing as
 * Acronym.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities.Regex;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks.Acronyms
{
	public class AcronymCollector
	{
		private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(AcronymCollector));
		/// <summary>
		/// Seq is immutable, so adding a name means replacing the sequence, e.g.
		/// AlreadyFoundAcronyms = AlreadyFoundAcronyms.Add("NASA").
		/// </summary>
		private LanguageExt.Seq<string> alreadyFoundAcronyms;

		public LanguageExt.Seq<string> AlreadyFoundAcronyms
		{
			get { return alreadyFoundAcronyms; }
			set { alreadyFoundAcronyms = value; }
		}

		private LanguageExt.Seq<string> excludedOrIgnoredAcronymsFound;

		public LanguageExt.Seq<string> ExcludedOrIgnoredAcronymsFound
		{
			get { return excludedOrIgnoredAcronymsFound; }
			set { excludedOrIgnoredAcronymsFound = value; }
		}

		private LanguageExt.Seq<string> bespokeAcronymsList;

		public LanguageExt.Seq<string> BespokeAcronymsList
		{
			get { return bespokeAcronymsList; }
			set { bespokeAcronymsList = value; }
		}

		/// <summary>
		/// Set independently of the sequences above, and nothing here recomputes it from
		/// AlreadyFoundAcronyms.
		/// </summary>
		private int numberOfAcronymsFound;

		public int NumberOfAcronymsFound
		{
			get { return numberOfAcronymsFound; }
			set { numberOfAcronymsFound = value; }
		}

		public AcronymCollector()
		{
			logger.TraceEnter("26fabc99-49fa-42fa-8e7d-eed753e3e98c", null, null, null);
			long started = System.Diagnostics.Stopwatch.GetTimestamp();
			alreadyFoundAcronyms = Seq<string>.Empty;
			excludedOrIgnoredAcronymsFound = Seq<string>.Empty;
			bespokeAcronymsList = Seq<string>.Empty;

			try
			{
			}
			catch (System.Exception x)
			{
				// Logs the caught exception with both timestamps, then rethrows it unchanged.
				logger.TraceLeave("26fabc99-49fa-42fa-8e7d-eed753e3e98c", null, started, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "24dbbc53-47aa-438b-b945-6c72d2838227" }, new object[] { x });
				throw;
			}

			logger.TraceLeave("26fabc99-49fa-42fa-8e7d-eed753e3e98c", null, started, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
		}
	}
}
