/*
 * A 36-pixel strip split in two: an error panel docked to the left and a notification panel
 * filling the rest, each holding an icon and a label. Callers switch the two halves on and off
 * separately. Showing either half makes the whole control visible at once. Hiding a half posts a
 * message to the control's own window, so the control hides itself later, and only when both
 * leftShown and rightShown are false.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Label = TorvoTor.Controls.Label;

namespace PerfectIt.TaskPaneUI;

public class IndicatorsPane : UserControl
{
	private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(IndicatorsPane));

	private uint removeVisibleMsg;

	private bool leftShown = true;

	private bool rightShown = true;

	private IContainer components;

	private Panel errorPanel;

	private Label label1;

	private PictureBox errorIcon;

	private Panel notificationPanel;

	private PictureBox notifiationIcon;

	private Label label2;

	public IndicatorsPane()
	{
		logger.TraceEnter(ResourceStrings.GetString(384350883), null, null, null);
		long num = Stopwatch.GetTimestamp();
		removeVisibleMsg = 1042u;
		components = null;
		try
		{
			InitializeComponent();
		}
		catch (Exception exception)
		{
			logger.TraceLeave(ResourceStrings.GetString(384350883), null, num, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
			throw;
		}
		logger.TraceLeave(ResourceStrings.GetString(384350883), null, num, Stopwatch.GetTimestamp(), null, null);
	}

	internal bool GetLeftVisible()
	{
		return errorPanel.Visible;
	}

	internal void SetLeftVisible(bool value)
	{
		if (value)
		{
			Visible = true;
		}
		else
		{
			// Posting instead of hiding here delays the check until the message loop runs, which
			// is after this setter has stored the new flag. Reading Handle creates the window
			// handle if it does not exist yet.
			WinAPI.PostMessage(Handle, removeVisibleMsg, IntPtr.Zero, IntPtr.Zero);
		}
		leftShown = value;
		errorPanel.Visible = value;
	}

	internal bool GetRightVisible()
	{
		return notificationPanel.Visible;
	}

	internal void SetRightVisible(bool value)
	{
		if (value)
		{
			Visible = true;
		}
		else
		{
			WinAPI.PostMessage(Handle, removeVisibleMsg, IntPtr.Zero, IntPtr.Zero);
		}
		rightShown = value;
		notificationPanel.Visible = value;
	}

	protected override void WndProc(ref Message m)
	{
		base.WndProc(ref m);
		if (m.Msg == removeVisibleMsg)
		{
			// With the left half hidden but rightShown still true, the control stays visible.
			Visible = leftShown || rightShown;
		}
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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(IndicatorsPane));
		errorPanel = new Panel();
		label1 = new Label();
		errorIcon = new PictureBox();
		notificationPanel = new Panel();
		notifiationIcon = new PictureBox();
		label2 = new Label();
		errorPanel.SuspendLayout();
		((ISupportInitialize)errorIcon).BeginInit();
		notificationPanel.SuspendLayout();
		((ISupportInitialize)notifiationIcon).BeginInit();
		SuspendLayout();
		errorPanel.Controls.Add(label1);
		errorPanel.Controls.Add(errorIcon);
		errorPanel.Dock = DockStyle.Left;
		errorPanel.Location = new Point(0, 0);
		errorPanel.Name = ResourceStrings.GetString(384320036);
		errorPanel.Size = new Size(138, 36);
		errorPanel.TabIndex = 52;
		((Control)label1).AutoSize = true;
		((Control)label1).BackColor = Color.Transparent;
		((Control)label1).ForeColor = Color.FromArgb(50, 50, 50);
		((Control)label1).Location = new Point(47, 12);
		((Control)label1).Margin = new Padding(2, 0, 2, 0);
		((Control)label1).Name = ResourceStrings.GetString(384320055);
		((Control)label1).Size = new Size(88, 15);
		((Control)label1).TabIndex = 51;
		((Control)label1).Text = ResourceStrings.GetString(384320031);
		errorIcon.BackColor = Color.Transparent;
		errorIcon.Image = (Image)resources.GetObject(ResourceStrings.GetString(384320106));
		errorIcon.Location = new Point(10, 2);
		errorIcon.Margin = new Padding(2);
		errorIcon.Name = ResourceStrings.GetString(384320074);
		errorIcon.Size = new Size(32, 32);
		errorIcon.SizeMode = PictureBoxSizeMode.StretchImage;
		errorIcon.TabIndex = 50;
		errorIcon.TabStop = false;
		notificationPanel.Controls.Add(notifiationIcon);
		notificationPanel.Controls.Add(label2);
		notificationPanel.Dock = DockStyle.Fill;
		notificationPanel.Location = new Point(138, 0);
		notificationPanel.Name = ResourceStrings.GetString(384320080);
		notificationPanel.Size = new Size(162, 36);
		notificationPanel.TabIndex = 53;
		notifiationIcon.BackColor = Color.Transparent;
		notifiationIcon.Image = (Image)ImageResources.LoadImage110();
		notifiationIcon.Location = new Point(10, 2);
		notifiationIcon.Margin = new Padding(2);
		notifiationIcon.Name = ResourceStrings.GetString(384322979);
		notifiationIcon.Size = new Size(32, 32);
		notifiationIcon.SizeMode = PictureBoxSizeMode.StretchImage;
		notifiationIcon.TabIndex = 53;
		notifiationIcon.TabStop = false;
		((Control)label2).AutoSize = true;
		((Control)label2).BackColor = Color.Transparent;
		((Control)label2).ForeColor = Color.FromArgb(50, 50, 50);
		((Control)label2).Location = new Point(46, 12);
		((Control)label2).Margin = new Padding(2, 0, 2, 0);
		((Control)label2).Name = ResourceStrings.GetString(384322954);
		((Control)label2).Size = new Size(113, 15);
		((Control)label2).TabIndex = 52;
		((Control)label2).Text = ResourceStrings.GetString(384322963);
		AutoScaleDimensions = new SizeF(96f, 96f);
		AutoScaleMode = AutoScaleMode.Dpi;
		Controls.Add(notificationPanel);
		Controls.Add(errorPanel);
		Font = new Font(ResourceStrings.GetString(384348608), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		Margin = new Padding(2);
		Name = ResourceStrings.GetString(384323066);
		Size = new Size(300, 36);
		errorPanel.ResumeLayout(false);
		errorPanel.PerformLayout();
		((ISupportInitialize)errorIcon).EndInit();
		notificationPanel.ResumeLayout(false);
		notificationPanel.PerformLayout();
		((ISupportInitialize)notifiationIcon).EndInit();
		ResumeLayout(false);
	}
}
