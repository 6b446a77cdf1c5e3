/*
 * Holds one acronym's data: its name, main definition, sequence of definitions, count and source,
 * all as plain read-write properties. The constructor starts each string as empty, the sequence as
 * an empty Seq and the count at zero. It wraps that setup in enter and leave trace calls.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities.Regex;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks.Acronyms
{
	public class Acronym
	{
		private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(Acronym));
		private string acronymName;

		public string AcronymName
		{
			get { return acronymName; }
			set { acronymName = value; }
		}

		private string mainDefinition;

		public string MainDefinition
		{
			get { return mainDefinition; }
			set { mainDefinition = value; }
		}

		/// <summary>
		/// LanguageExt Seq is immutable, so changing definitions means assigning a new Seq through
		/// the setter.
		/// </summary>
		private LanguageExt.Seq<string> definitions;

		public LanguageExt.Seq<string> Definitions
		{
			get { return definitions; }
			set { definitions = value; }
		}

		private int count;

		public int Count
		{
			get { return count; }
			set { count = value; }
		}

		private string source;

		public string Source
		{
			get { return source; }
			set { source = value; }
		}

		public Acronym()
		{
			logger.TraceEnter("eec01028-459f-47fe-906a-8f09da485c26", null, null, null);
			// Raw Stopwatch ticks, passed to TraceLeave with the end timestamp so elapsed time
			// follows from the pair.
			long started = System.Diagnostics.Stopwatch.GetTimestamp();
			acronymName = string.Empty;
			mainDefinition = string.Empty;
			definitions = Seq<string>.Empty;
			source = string.Empty;

			try
			{
			}
			catch (System.Exception x)
			{
				logger.TraceLeave("eec01028-459f-47fe-906a-8f09da485c26", null, started, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "24dbbc53-47aa-438b-b945-6c72d2838227" }, new object[] { x });
				// A bare throw keeps the original stack trace after logging.
				throw;
			}

			logger.TraceLeave("eec01028-459f-47fe-906a-8f09da485c26", null, started, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
		}
	}
}
