/*
 * Builds HostApp values for the two supported hosts. Each factory wraps a host Application object,
 * its task pane manager and its task pane collection item in a WordApp or PowerPointApp and
 * returns it as the base type. Both follow the trace pattern used by the host types: log entry
 * with the arguments, time the construction, and log either the new instance or the constructor's
 * exception before rethrowing it.
 */
using AddinExpress.PP;
using AddinExpress.WD;

namespace PerfectIt.Shared.Hosts
{
	using TorvoTor.Logging.NLog.Tracer.Adapters;

	using PerfectIt.PowerPoint.Hosts;
	using PerfectIt.Word.Hosts;

	public static class HostAppCon
	{
		public static HostApp Word(
			TorvoTor.PerfectIt.Interop.Word.Application Application,
			ADXWordTaskPanesManager TaskPanesManager,
			ADXWordTaskPanesCollectionItem TaskPanesCollection)
		{
			log.TraceEnter("Word(Application, ADXWordTaskPanesManager, ADXWordTaskPanesCollectionItem)", null, new[] { "Application", "TaskPanesManager", "TaskPanesCollection" }, new object[] { Application, TaskPanesManager, TaskPanesCollection });
			var t = System.Diagnostics.Stopwatch.GetTimestamp();
			HostApp
				result;
			try
			{
				// The three arguments go to the constructor as given. Typing the result as HostApp
				// lets callers hold Word and PowerPoint hosts in the same variables and branch
				// later through Match.
				result = new WordApp(Application, TaskPanesManager, TaskPanesCollection);
			}
			catch (System.Exception ex)
			{
				// Only a failure inside the WordApp constructor lands here; it is traced with its
				// timing and then rethrown so the caller sees the original exception.
				log.TraceLeave("Word(Application, ADXWordTaskPanesManager, ADXWordTaskPanesCollectionItem)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
				throw;
			}
			log.TraceLeave("Word(Application, ADXWordTaskPanesManager, ADXWordTaskPanesCollectionItem)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public static HostApp PowerPoint(
			TorvoTor.PerfectIt.Interop.PowerPoint.Application Application,
			ADXPowerPointTaskPanesManager TaskPanesManager,
			ADXPowerPointTaskPanesCollectionItem TaskPanesCollection)
		{
			log.TraceEnter("PowerPoint(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, new[] { "Application", "TaskPanesManager", "TaskPanesCollection" }, new object[] { Application, TaskPanesManager, TaskPanesCollection });
			var t = System.Diagnostics.Stopwatch.GetTimestamp();
			HostApp
				result;
			try
			{
				// Same shape as the Word factory, using the PowerPoint interop Application and the
				// PowerPoint task pane types.
				result = new PowerPointApp(Application, TaskPanesManager, TaskPanesCollection);
			}
			catch (System.Exception ex)
			{
				log.TraceLeave("PowerPoint(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
				throw;
			}
			log.TraceLeave("PowerPoint(Application, ADXPowerPointTaskPanesManager, ADXPowerPointTaskPanesCollectionItem)", null, t, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Declared last but assigned by the static field initializer before either factory reads
		/// it.
		/// </summary>
		private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof (HostAppCon));
	}
}
