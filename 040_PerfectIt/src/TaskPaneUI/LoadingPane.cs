/*
 * A loading screen that shows two images and a message whose trailing dots animate. A 500 ms timer
 * runs only while the pane is visible. On each tick it refreshes Message from the style upgrade
 * helper's current status and redraws the label. The constructor picks the images from the solriza
 * flag at the current DPI; with the flag set, the top image is left empty.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.Styles;
using Label = TorvoTor.Controls.Label;

namespace PerfectIt.TaskPaneUI;

public class LoadingPane : UserControl
{
	private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(LoadingPane));

	private int progress;

	private IContainer components;

	private PictureBox icon;

	private Label label1;

	private PictureBox iconOverlay;

	private Label messageLabel;

	private System.Windows.Forms.Timer progressTimer;

	public string Message { get; set; }

	private void progressTimer_Tick(object sender, EventArgs e)
	{
		Message = StyleUpgradeHelper.GetMessage(StyleUpgradeHelper.Status, Message);
		// progress cycles 1, 2, 3. It starts at 3, so the first tick gives 1 + 3 % 3 = 1, then 2,
		// then 3. The label gets that many dots padded with spaces to three characters, which
		// keeps its width steady.
		progress = 1 + progress % 3;
		((Control)messageLabel).Text = Message + new string('.', progress) + new string(' ', 3 - progress);
	}

	private void LoadingPane_VisibleChanged(object sender, EventArgs e)
	{
		// Stopping the timer while hidden also stops the status polling.
		progressTimer.Enabled = Visible;
	}

	public LoadingPane(bool solriza)
	{
		logger.TraceEnter(ResourceStrings.GetString(384323030), null, new[] { ResourceStrings.GetString(384323013) }, new object[] { solriza });
		long num = Stopwatch.GetTimestamp();
		progress = 3;
		components = null;
		try
		{
			InitializeComponent();
			if (solriza)
			{
				icon.Image = null;
				iconOverlay.Image = DpiImages2.CreateWideImages().GetImage(Utils.DPI);
			}
			else
			{
				icon.Image = DpiImages2.CompactImages.GetImage(Utils.DPI);
				iconOverlay.Image = DpiImages2.CreateLargeImages().GetImage(Utils.DPI);
			}
			Message = ResourceStrings.GetString(384322849);
		}
		catch (Exception exception)
		{
			logger.TraceLeave(ResourceStrings.GetString(384323030), null, num, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
			throw;
		}
		logger.TraceLeave(ResourceStrings.GetString(384323030), null, num, Stopwatch.GetTimestamp(), null, null);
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
		components = new Container();
		icon = new PictureBox();
		iconOverlay = new PictureBox();
		label1 = new Label();
		messageLabel = new Label();
		progressTimer = new System.Windows.Forms.Timer(components);
		((ISupportInitialize)icon).BeginInit();
		((ISupportInitialize)iconOverlay).BeginInit();
		SuspendLayout();
		icon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		icon.Image = (Image)ImageResources.LoadImage89();
		icon.Location = new Point(43, 19);
		icon.Name = ResourceStrings.GetString(384322867);
		icon.Size = new Size(216, 64);
		icon.SizeMode = PictureBoxSizeMode.CenterImage;
		icon.TabIndex = 10;
		icon.TabStop = false;
		iconOverlay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		iconOverlay.Image = (Image)ImageResources.LoadImage92();
		iconOverlay.Location = new Point(43, 96);
		iconOverlay.Name = ResourceStrings.GetString(384322844);
		iconOverlay.Size = new Size(216, 45);
		iconOverlay.SizeMode = PictureBoxSizeMode.CenterImage;
		iconOverlay.TabIndex = 13;
		iconOverlay.TabStop = false;
		((Control)label1).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		((Control)label1).Font = new Font(ResourceStrings.GetString(384348608), 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		((Control)label1).Location = new Point(43, 141);
		((Control)label1).Name = ResourceStrings.GetString(384322913);
		((Control)label1).Size = new Size(216, 19);
		((Control)label1).TabIndex = 12;
		((Control)label1).Text = ResourceStrings.GetString(384322894);
		((System.Windows.Forms.Label)label1).TextAlign = ContentAlignment.TopCenter;
		((Control)messageLabel).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		((Control)messageLabel).Font = new Font(ResourceStrings.GetString(384348608), 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		((Control)messageLabel).Location = new Point(42, 221);
		((Control)messageLabel).Name = ResourceStrings.GetString(384322904);
		((Control)messageLabel).Size = new Size(216, 19);
		((Control)messageLabel).TabIndex = 14;
		((Control)messageLabel).Text = ResourceStrings.GetString(384322725);
		((System.Windows.Forms.Label)messageLabel).TextAlign = ContentAlignment.TopCenter;
		progressTimer.Enabled = true;
		progressTimer.Interval = 500;
		progressTimer.Tick += progressTimer_Tick;
		AutoScaleDimensions = new SizeF(96f, 96f);
		AutoScaleMode = AutoScaleMode.Dpi;
		Controls.Add(messageLabel);
		Controls.Add(iconOverlay);
		Controls.Add(label1);
		Controls.Add(icon);
		Font = new Font(ResourceStrings.GetString(384348608), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		Margin = new Padding(2);
		Name = ResourceStrings.GetString(384322740);
		Size = new Size(300, 460);
		VisibleChanged += LoadingPane_VisibleChanged;
		((ISupportInitialize)icon).EndInit();
		((ISupportInitialize)iconOverlay).EndInit();
		ResumeLayout(false);
	}
}
