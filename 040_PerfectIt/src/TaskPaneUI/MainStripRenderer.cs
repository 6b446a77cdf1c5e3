/*
 * A renderer that leaves drop-down menus to the base professional look but draws the main strip
 * flat. The strip gets no background, one border line under the item row, theme text colors for
 * closed buttons, and a filled highlight for hovered or open buttons. Each override first checks
 * whether it is drawing a ToolStripDropDown and, if so, hands off to base.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI;

[ToolboxItem(false)]
[ComVisible(false)]
public class MainStripRenderer : ToolStripProfessionalRenderer
{
	private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(MainStripRenderer));

	public MainStripRenderer()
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

	protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
	{
		// Skipping base for the strip itself leaves the strip's background unpainted.
		if (e.ToolStrip is ToolStripDropDown)
		{
			base.OnRenderToolStripBackground(e);
		}
	}

	protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
	{
		if (e.ToolStrip is ToolStripDropDown)
		{
			base.OnRenderToolStripBorder(e);
			return;
		}
		MainStripEx mainStripEx = e.ToolStrip as MainStripEx;
		if (mainStripEx != null)
		{
			Rectangle bounds = e.AffectedBounds;
			ToolStripItem firstItem = mainStripEx.Items.Count > 0 ? mainStripEx.Items[0] : null;
			// The line sits on the first item's last pixel row. For example, an item spanning y 0
			// to 24 has a Bottom of 25, so the line is drawn at y 24. An empty strip uses its
			// Height instead.
			int num = (firstItem != null) ? (firstItem.Bounds.Bottom - 1) : mainStripEx.Height;
			Pen pen = new Pen(mainStripEx.BorderColor);
			e.Graphics.DrawLine(pen, new Point(bounds.Left, num), new Point(bounds.Right, num));
			pen.Dispose();
		}
	}

	protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
	{
		if (e.ToolStrip is ToolStripDropDown)
		{
			Rectangle textRectangle = e.TextRectangle;
			// Menu text gets a rectangle as tall as the item minus its vertical padding.
			e.TextRectangle = new Rectangle(textRectangle.Location, new Size(textRectangle.Width, e.Item.Height - e.Item.Padding.Vertical));
			base.OnRenderItemText(e);
			return;
		}
		MainStripDropDownButtonEx mainStripDropDownButtonEx = e.Item as MainStripDropDownButtonEx;
		// An open button keeps its incoming text color. A closed button takes the focused or
		// normal theme color depending on Selected.
		if (mainStripDropDownButtonEx != null && !mainStripDropDownButtonEx.IsOpened)
		{
			if (mainStripDropDownButtonEx.Selected)
			{
				e.TextColor = ThemeStyle.TopMenuButton.TextColor.Focused;
			}
			else
			{
				e.TextColor = ThemeStyle.TopMenuButton.TextColor.Normal;
			}
		}
		base.OnRenderItemText(e);
	}

	protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
	{
		if (e.Item.Owner is ToolStripDropDown)
		{
			base.OnRenderDropDownButtonBackground(e);
			return;
		}
		base.OnRenderDropDownButtonBackground(e);
		MainStripDropDownButtonEx mainStripDropDownButtonEx = e.Item as MainStripDropDownButtonEx;
		if (mainStripDropDownButtonEx != null && (mainStripDropDownButtonEx.Selected || mainStripDropDownButtonEx.IsOpened))
		{
			MainStripEx mainStripEx = e.ToolStrip as MainStripEx;
			if (mainStripEx != null)
			{
				ToolStripDropDownButton dropDownButton = e.Item as ToolStripDropDownButton;
				Rectangle rectangle = new Rectangle(Point.Empty, dropDownButton.Size);
				rectangle.Inflate(-1, -1);
				// The fill is inset one pixel on every side and drawn over what base painted:
				// white for an open button, ItemSelectedColor for a hovered one.
				SolidBrush brush = new SolidBrush(mainStripDropDownButtonEx.IsOpened ? Color.White : mainStripEx.ItemSelectedColor);
				e.Graphics.FillRectangle(brush, rectangle);
				brush.Dispose();
			}
		}
	}
}
