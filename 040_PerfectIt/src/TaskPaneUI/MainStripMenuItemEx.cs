/*
 * A main-strip menu item that differs from the standard item only by 2 pixels of padding above and
 * below, scaled for DPI.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI;

[ToolboxItem(false)]
[ComVisible(false)]
public class MainStripMenuItemEx : ToolStripMenuItem
{
	private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(MainStripMenuItemEx));

	public MainStripMenuItemEx()
	{
		logger.TraceEnter(ResourceStrings.GetString(384350883), null, null, null);
		long num = Stopwatch.GetTimestamp();
		try
		{
			// The padding is computed once, at construction, from the DPI in effect at that
			// moment.
			Padding = new Padding(0, Utils.GetDPISize(2), 0, Utils.GetDPISize(2));
		}
		catch (Exception exception)
		{
			logger.TraceLeave(ResourceStrings.GetString(384350883), null, num, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
			throw;
		}
		logger.TraceLeave(ResourceStrings.GetString(384350883), null, num, Stopwatch.GetTimestamp(), null, null);
	}
}
