/*
 * Event data for a request to close the task pane. It carries only the object that raised the
 * request, which New sets and which the private setter keeps fixed afterwards.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;

namespace PerfectIt.Shared.Events
{
	public class RxRequestCloseTaskpaneEventArgs : EventArgs
	{
		private static LoggerAdapter _Log = LogManagerAdapter.GetLogger(typeof(RxRequestCloseTaskpaneEventArgs));


		// Member vars
		public object Sender { get; private set; }

		// Factory methods

		public static RxRequestCloseTaskpaneEventArgs New(object sender)
		{
			_Log.TraceEnter(nameof(New), new { sender });
#pragma warning disable IDE0079
			// The sender is stored without a null check.
			return _Log.TraceLeave(new RxRequestCloseTaskpaneEventArgs
			{
				Sender = sender,
			});
#pragma warning restore IDE0079
		}
	}
}
