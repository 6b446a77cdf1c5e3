/*
 * Table layout panel whose reported minimum size can come from a delegate set by the caller.
 * VerticalContainer reads MinimumSize.Height to choose between stretching this layout and turning
 * on scrolling.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI
{
	[ToolboxItem(false)]
	public class VerticalTableLayout : TableLayoutPanel
	{
		private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(VerticalTableLayout));

		public Func<Size> GetMinimumSize;

		public VerticalTableLayout()
		{
			Logger.TraceEnter();
			var startTime = Stopwatch.GetTimestamp();
			GetMinimumSize = null;
			try {
			}
			catch (Exception ex)
			{
				Logger.TraceLeave(startTime,
				                  null,
				                  new string[] { "exception", },
				                  new object[] { ex, });
				throw;
			}
			Logger.TraceLeave(startTime);
		}

		/// <summary>
		/// A set GetMinimumSize replaces only the getter. Values assigned through the setter are
		/// still stored on the base but are not reported until the delegate is cleared.
		/// </summary>
		public override Size MinimumSize
		{
			get
			{
				if (GetMinimumSize != null)
					return GetMinimumSize();
				else
					return base.MinimumSize;
			}
			set
			{
				base.MinimumSize = value;
			}
		}
	}
}
