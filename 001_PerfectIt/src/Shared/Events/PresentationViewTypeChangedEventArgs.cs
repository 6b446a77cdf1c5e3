/*
 * Event data reporting a change in a presentation's view type, together with the object that
 * raised the change. New is the only member that sets either value, because both setters are
 * private.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.PowerPoint.DataTypes;
using System;

namespace PerfectIt.Shared.Events
{
	public class PresentationViewTypeChangedEventArgs : EventArgs
	{
		private static LoggerAdapter _Log = LogManagerAdapter.GetLogger(typeof(PresentationViewTypeChangedEventArgs));

		public object Sender { get; private set; }

		public PresentationViewType ViewType { get; private set; }

		/// <summary>
		/// The ppViewType argument is stored in the ViewType property. Any PresentationViewType
		/// value is accepted without checks.
		/// </summary>
		public static PresentationViewTypeChangedEventArgs New(object sender, PresentationViewType ppViewType)
		{
			_Log.TraceEnter(nameof(New), new { sender, ppViewType });

#pragma warning disable IDE0079
			return _Log.TraceLeave(new PresentationViewTypeChangedEventArgs
			{
				Sender = sender,
				ViewType = ppViewType,
			});
#pragma warning restore IDE0079
		}
	}
}
