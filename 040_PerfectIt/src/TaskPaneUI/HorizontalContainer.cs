/*
 * A user control that fills its parent and holds two areas for other code to fill: a 30-pixel
 * header panel docked to the top, and a one-row, four-column auto-sized table docked to the left
 * beneath it. Clear empties both areas. Each public method records its entry and exit with timings
 * through the shared tracer, and it logs any exception before rethrowing it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI;

public class HorizontalContainer : UserControl
{
	private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(HorizontalContainer));

	private IContainer components;

	internal Panel HeaderPanel;

	internal TableLayoutPanel ButtonLayoutPanel;

	public HorizontalContainer()
	{
		logger.TraceEnter(ResourceStrings.GetString(384350883), null, null, null);
		long num = Stopwatch.GetTimestamp();
		components = null;
		try
		{
			InitializeComponent();
			// Docking is set after InitializeComponent, so it overrides the designer's fixed
			// 304x200 size and the control stretches to fill its parent.
			Dock = DockStyle.Fill;
		}
		catch (Exception exception)
		{
			logger.TraceLeave(ResourceStrings.GetString(384350883), null, num, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
			throw;
		}
		logger.TraceLeave(ResourceStrings.GetString(384350883), null, num, Stopwatch.GetTimestamp(), null, null);
	}

	public void Clear()
	{
		logger.TraceEnter(ResourceStrings.GetString(384353959), null, null, null);
		long num = Stopwatch.GetTimestamp();
		try
		{
			// Only the children are removed, so both panels stay in place and can be filled again.
			HeaderPanel.Controls.Clear();
			ButtonLayoutPanel.Controls.Clear();
		}
		catch (Exception exception)
		{
			logger.TraceLeave(ResourceStrings.GetString(384353959), null, num, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
			throw;
		}
		logger.TraceLeave(ResourceStrings.GetString(384353959), null, num, Stopwatch.GetTimestamp(), null, null);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		HeaderPanel = new Panel();
		ButtonLayoutPanel = new TableLayoutPanel();
		SuspendLayout();
		HeaderPanel.Dock = DockStyle.Top;
		HeaderPanel.Location = new Point(0, 0);
		HeaderPanel.Name = ResourceStrings.GetString(384320226);
		HeaderPanel.Size = new Size(304, 30);
		HeaderPanel.TabIndex = 0;
		ButtonLayoutPanel.AutoSize = true;
		ButtonLayoutPanel.ColumnCount = 4;
		ButtonLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		ButtonLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		ButtonLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		ButtonLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		ButtonLayoutPanel.Dock = DockStyle.Left;
		ButtonLayoutPanel.Location = new Point(0, 30);
		ButtonLayoutPanel.Name = ResourceStrings.GetString(384320240);
		ButtonLayoutPanel.RowCount = 1;
		ButtonLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		ButtonLayoutPanel.Size = new Size(0, 170);
		ButtonLayoutPanel.TabIndex = 1;
		AutoScaleDimensions = new SizeF(96f, 96f);
		AutoScaleMode = AutoScaleMode.Dpi;
		AutoScroll = true;
		Controls.Add(ButtonLayoutPanel);
		Controls.Add(HeaderPanel);
		Name = ResourceStrings.GetString(384320222);
		Size = new Size(304, 200);
		ResumeLayout(false);
		PerformLayout();
	}
}
