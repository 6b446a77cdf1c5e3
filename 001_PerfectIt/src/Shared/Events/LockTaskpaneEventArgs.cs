/*
 * Event data for a task pane lock request, holding the object that raised it and a text reason.
 * New sets both values, and the private setters keep them fixed afterwards.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;

namespace PerfectIt.Shared.Events
{
	public class LockTaskpaneEventArgs : EventArgs
	{
		private static LoggerAdapter _Log = LogManagerAdapter.GetLogger(typeof(LockTaskpaneEventArgs));

		public object Sender { get; private set; }
		public string Reason { get; private set; }

		// Factory method

		public static LockTaskpaneEventArgs New(object sender, string reason)
		{
			_Log.TraceEnter(nameof(New), new { sender, reason });

#pragma warning disable IDE0079
			// Neither argument is checked, so a null sender or reason reaches handlers as is.
			return _Log.TraceLeave(new LockTaskpaneEventArgs
			{
				Sender = sender,
				Reason = reason,
			});
#pragma warning restore IDE0079
		}
	}
	
}
