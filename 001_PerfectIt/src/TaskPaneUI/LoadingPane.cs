/*
 * A waiting screen showing DPI-scaled logo images above a status line whose trailing dots cycle
 * every 500 ms. Each timer tick refreshes Message through StyleUpgradeHelper.GetMessage before
 * redrawing the line. The timer runs only while the pane is visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using PerfectIt.Styles;
using PerfectIt.Shared.Helpers.Styles;

namespace PerfectIt.TaskPaneUI
{
  [TraceLogger]
  public class LoadingPane : UserControl
  {
    private int dotCount;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pictureBox1;
    private TorvoTor.Controls.Label labelHeading;
    private System.Windows.Forms.PictureBox pictureBox2;
    private TorvoTor.Controls.Label labelDetails;
    private System.Windows.Forms.Timer timerAnimation;

    public LoadingPane()
    {
      // Starting at 3 makes the first tick show one dot: 1 + 3 % 3 = 1.
      this.dotCount = 3;
      this.components = null;
      InitializeComponent();
      // These replace the images set in InitializeComponent, so the versions for the current DPI
      // are the ones shown.
      this.pictureBox1.Image = AddinDPIImages.PerfectItBig.GetImage(Utils.DPI);
      this.pictureBox2.Image = AddinDPIImages.PerfectItText.GetImage(Utils.DPI);
      this.Message = images.reading;
    }

    public string Message { get; set; }

    private void LoadingPane_VisibleChanged(object sender, System.EventArgs e)
    {
      // This stops the dot animation and the message polling while the pane is hidden.
      this.timerAnimation.Enabled = this.Visible;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// In the tick handler, dotCount cycles 1→2→3→1. Spaces pad the dots to three characters, so
    /// "." becomes ".  " and the label width stays steady.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.labelHeading = new TorvoTor.Controls.Label();
      this.labelDetails = new TorvoTor.Controls.Label();
      this.timerAnimation = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      base.SuspendLayout();
      this.pictureBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      this.pictureBox1.Image = PerfectIt.images.PerfectIt_logo_header;
      this.pictureBox1.Location = new System.Drawing.Point(43, 19);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(216, 64);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBox1.TabIndex = 10;
      this.pictureBox1.TabStop = false;
      this.pictureBox2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      this.pictureBox2.Image = PerfectIt.images.PerfectItBrand;
      this.pictureBox2.Location = new System.Drawing.Point(43, 96);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(216, 45);
      this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBox2.TabIndex = 13;
      this.pictureBox2.TabStop = false;
      this.labelHeading.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      this.labelHeading.Font = new System.Drawing.Font("Segoe UI", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
      this.labelHeading.Location = new System.Drawing.Point(43, 141);
      this.labelHeading.Name = "labelHeading";
      this.labelHeading.Size = new System.Drawing.Size(216, 19);
      this.labelHeading.TabIndex = 12;
      this.labelHeading.Text = "Please wait...";
      this.labelHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.labelDetails.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      this.labelDetails.Font = new System.Drawing.Font("Segoe UI", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
      this.labelDetails.Location = new System.Drawing.Point(42, 221);
      this.labelDetails.Name = "labelDetails";
      this.labelDetails.Size = new System.Drawing.Size(216, 19);
      this.labelDetails.TabIndex = 14;
      this.labelDetails.Text = "Reading your document ...";
      this.labelDetails.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.timerAnimation.Enabled = true;
      this.timerAnimation.Interval = 500;
      this.timerAnimation.Tick += new System.EventHandler(delegate(object a, System.EventArgs b)
      {
        Message = StyleUpgradeHelper.GetMessage(StyleUpgradeHelper.Status, Message);
        this.dotCount = 1 + (this.dotCount % 3);
        string text = new string('.', this.dotCount) + new string(' ', 3 - this.dotCount);
        this.labelDetails.Text = this.Message + text;
      });
      base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
      base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      base.Controls.Add(this.labelDetails);
      base.Controls.Add(this.pictureBox2);
      base.Controls.Add(this.labelHeading);
      base.Controls.Add(this.pictureBox1);
      base.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
      base.Margin = new System.Windows.Forms.Padding(2);
      base.Name = "LoadingPane";
      base.Size = new System.Drawing.Size(300, 460);
      this.VisibleChanged += this.LoadingPane_VisibleChanged;
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      base.ResumeLayout(false);
    }
  }
}
