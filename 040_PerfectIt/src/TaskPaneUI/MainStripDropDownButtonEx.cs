/*
 * A drop-down button for the main strip. It keeps an IsOpened flag and reports each open and close
 * to its owning MainStripEx, so the strip knows whether a menu is open and which button holds it.
 * When the mouse enters a button, the button hands itself to the strip, which opens that button's
 * menu if the previously tracked button is still open.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI;

[ComVisible(false)]
[ToolboxItem(false)]
public class MainStripDropDownButtonEx : ToolStripDropDownButton
{
	private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(MainStripDropDownButtonEx));

	public bool IsOpened { get; private set; }

	public override bool CanSelect
	{
		get
		{
			MainStripEx mainStripEx = Owner as MainStripEx;
			// While any menu on the owning strip is open, no button accepts selection. Under any
			// other owner, the base rule applies.
			return mainStripEx != null ? !mainStripEx.DropDownOpen : base.CanSelect;
		}
	}

	public MainStripDropDownButtonEx()
	{
		logger.TraceEnter(ResourceStrings.GetString(384350883), null, null, null);
		long num = Stopwatch.GetTimestamp();
		try
		{
		}
		catch (Exception exception)
		{
			logger.TraceLeave(ResourceStrings.GetString(384350883), null, num, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
			throw;
		}
		logger.TraceLeave(ResourceStrings.GetString(384350883), null, num, Stopwatch.GetTimestamp(), null, null);
	}

	protected override void OnDropDownOpened(EventArgs e)
	{
		base.OnDropDownOpened(e);
		IsOpened = true;
		MainStripEx mainStripEx = Owner as MainStripEx;
		if (mainStripEx != null)
		{
			mainStripEx.DropDownOpen = true;
			mainStripEx.TrackOpenedButton(this);
		}
	}

	protected override void OnDropDownClosed(EventArgs e)
	{
		// The flags are cleared before base raises the closed event, so handlers already see the
		// menu as shut.
		IsOpened = false;
		MainStripEx mainStripEx = Owner as MainStripEx;
		if (mainStripEx != null)
		{
			mainStripEx.DropDownOpen = false;
		}
		base.OnDropDownClosed(e);
	}

	protected override void OnMouseEnter(EventArgs e)
	{
		base.OnMouseEnter(e);
		(Owner as MainStripEx)?.TrackOpenedButton(this);
	}
}
