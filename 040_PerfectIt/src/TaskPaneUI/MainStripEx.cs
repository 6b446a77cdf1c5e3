/*
 * A tool strip that draws itself through MainStripRenderer and tracks which of its drop-down
 * buttons is active. While one menu is open, moving the mouse onto another button opens that
 * button's menu. The buttons set and clear DropDownOpen themselves, and activeBtn is reset when
 * focus leaves the strip. The renderer reads BorderColor and ItemSelectedColor, and setting either
 * one repaints the strip.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI;

[ComVisible(false)]
[ToolboxItem(false)]
public class MainStripEx : ToolStripEx
{
	private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(MainStripEx));

	private Color borderColor;

	private Color itemSelectedColor;

	private MainStripDropDownButtonEx activeBtn;

	internal bool DropDownOpen;

	public Color BorderColor
	{
		get
		{
			return borderColor;
		}
		set
		{
			// Assigning Color.Empty restores the default grey instead of storing an empty color.
			borderColor = value.IsEmpty ? Color.FromArgb(206, 206, 206) : value;
			Invalidate();
		}
	}

	public Color ItemSelectedColor
	{
		get
		{
			return itemSelectedColor;
		}
		set
		{
			itemSelectedColor = value;
			Invalidate();
		}
	}

	public MainStripEx()
	{
		logger.TraceEnter(ResourceStrings.GetString(384350883), null, null, null);
		long num = Stopwatch.GetTimestamp();
		borderColor = Color.FromArgb(206, 206, 206);
		itemSelectedColor = Color.FromArgb(74, 120, 176);
		activeBtn = null;
		DropDownOpen = false;
		try
		{
			Renderer = new MainStripRenderer();
		}
		catch (Exception exception)
		{
			logger.TraceLeave(ResourceStrings.GetString(384350883), null, num, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
			throw;
		}
		logger.TraceLeave(ResourceStrings.GetString(384350883), null, num, Stopwatch.GetTimestamp(), null, null);
	}

	internal MainStripDropDownButtonEx GetOpenedButton()
	{
		return activeBtn;
	}

	internal void TrackOpenedButton(MainStripDropDownButtonEx ddb)
	{
		if (activeBtn == ddb)
		{
			return;
		}
		// A newly tracked button opens its menu only if the previously tracked button is still
		// open, for example when the mouse sweeps across buttons after one was clicked. Tracking
		// the same button again returns early above.
		if (ddb != null && activeBtn != null && activeBtn.IsOpened)
		{
			ddb.ShowDropDown();
		}
		activeBtn = ddb;
	}

	protected override void OnHandleCreated(EventArgs e)
	{
		base.OnHandleCreated(e);
		dpi = DPIAwareAPI.GetDpiForWindow(Handle);
	}

	protected override void OnMouseEnter(EventArgs e)
	{
		base.OnMouseEnter(e);
		Cursor = Cursors.Default;
	}

	protected override void OnLeave(EventArgs e)
	{
		base.OnLeave(e);
		activeBtn = null;
	}

	protected override void OnVisibleChanged(EventArgs e)
	{
		base.OnVisibleChanged(e);
	}
}
