/*
 * Event data asking for the choose-checks view to be shown. It holds just the sending object,
 * which is set once through New and exposed afterwards through a read-only property.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;

namespace PerfectIt.Shared.Events
{
	public class ShowChooseChecksEventArgs : EventArgs
	{
		private static LoggerAdapter _Log = LogManagerAdapter.GetLogger(typeof(ShowChooseChecksEventArgs));

		// Member vars

		public object Sender { get; private set; }

		// Factory methods

		public static ShowChooseChecksEventArgs New(object sender)
		{
			_Log.TraceEnter(nameof(New), new { sender });
#pragma warning disable IDE0079
			return _Log.TraceLeave(new ShowChooseChecksEventArgs
			{
				Sender = sender
			});
#pragma warning restore IDE0079
		}
	}
}
