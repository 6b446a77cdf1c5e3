/*
 * Carries which keyboard shortcut was triggered to event handlers as a ShortcutType. The private
 * setter fixes Shortcut once New has set it through the object initializer.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.PowerPoint.Enums;
using System;

namespace PerfectIt.Shared.Events
{
	public class KeyboardShortcutEventArgs : EventArgs
	{
		private static LoggerAdapter _Log = LogManagerAdapter.GetLogger(typeof(KeyboardShortcutEventArgs));

		public ShortcutType Shortcut { get; private set; }

		// Factory method

		public static KeyboardShortcutEventArgs New(ShortcutType shortcut)
		{
			_Log.TraceEnter(nameof(New), new { shortcut });

#pragma warning disable IDE0079
			return _Log.TraceLeave(new KeyboardShortcutEventArgs
			{
				Shortcut = shortcut,
			});
#pragma warning restore IDE0079
		}
	}
}
