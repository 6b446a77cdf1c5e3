/*
 * A strip with two indicators: a fixed-width left panel and a right panel that fills the rest,
 * each holding an icon and a caption. Showing either indicator makes the whole pane visible at
 * once. Hiding one posts refreshMessage to the pane's own window, and WndProc then keeps the pane
 * visible only if at least one panel still is.
 */
using System;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Controls.Utilities;
using TorvoTor.Controls;

namespace PerfectIt.TaskPaneUI
{
  [TraceLogger]
  public class IndicatorsPane : UserControl
  {
    /// <summary>
    /// The window message number the pane posts to itself so that its visibility is worked out
    /// later; WndProc acts only on this value.
    /// </summary>
    private uint refreshMessage;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelLeft;
    private TorvoTor.Controls.Label labelIndName;
    private TorvoTor.Controls.Label labelRightName;
    private System.Windows.Forms.PictureBox pictureBoxRight;
    private PictureBox pictureBoxLeft;
    private Panel panelRight;
    public IndicatorsPane()
    {
      this.refreshMessage = 1042u;
      this.components = null;
      InitializeComponent();
    }
    internal bool IsLeftIndicatorVisible()
    {
      // Control.Visible reads false whenever the pane itself is hidden, so this reports false in
      // that case too.
      return this.panelLeft.Visible;
    }
    internal void SetLeftIndicatorVisible(bool visible)
    {
      if (visible) this.Visible = true;
      else WinAPI.PostMessage(this.Handle, refreshMessage, IntPtr.Zero, IntPtr.Zero);
      panelLeft.Visible = visible;
    }
    internal bool IsRightIndicatorVisible()
    {
      return this.panelRight.Visible;
    }
    internal void SetRightIndicatorVisible(bool visible)
    {
      if (visible) this.Visible = true;
      else WinAPI.PostMessage(this.Handle, refreshMessage, IntPtr.Zero, IntPtr.Zero);

      panelRight.Visible = visible;
    }

    /// <summary>
    /// The base handler runs first. Example: the left panel is shown and the right is hidden, then
    /// the left is hidden, so false || false hides the whole pane.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);
      if (m.Msg == this.refreshMessage) this.Visible = this.panelLeft.Visible || panelRight.Visible;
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
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(IndicatorsPane));
      this.panelLeft = new System.Windows.Forms.Panel();
      this.labelIndName = new TorvoTor.Controls.Label();
      this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
      this.pictureBoxRight = new System.Windows.Forms.PictureBox();
      this.labelRightName = new TorvoTor.Controls.Label();
      this.panelLeft.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
      this.panelRight = new System.Windows.Forms.Panel();
      this.panelRight.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).BeginInit();
      base.SuspendLayout();
      this.panelLeft.Controls.Add(this.labelIndName);
      this.panelLeft.Controls.Add(this.pictureBoxLeft);
      this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelLeft.Location = new System.Drawing.Point(0, 0);
      this.panelLeft.Name = "panelLeft";
      this.panelLeft.Size = new System.Drawing.Size(138, 36);
      this.panelLeft.TabIndex = 52;
      this.labelIndName.AutoSize = true;
      this.labelIndName.BackColor = System.Drawing.Color.Transparent;
      this.labelIndName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
      this.labelIndName.Location = new System.Drawing.Point(47, 12);
      this.labelIndName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.labelIndName.Name = "labelIndName";
      this.labelIndName.Size = new System.Drawing.Size(88, 15);
      this.labelIndName.TabIndex = 51;
      this.labelIndName.Text = "Consistency review";
      this.pictureBoxLeft.BackColor = System.Drawing.Color.Transparent;
      this.pictureBoxLeft.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictRuling.Image");
      this.pictureBoxLeft.Location = new System.Drawing.Point(10, 2);
      this.pictureBoxLeft.Margin = new System.Windows.Forms.Padding(2);
      this.pictureBoxLeft.Name = "pictureBoxLeft";
      this.pictureBoxLeft.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBoxLeft.TabIndex = 50;
      this.pictureBoxLeft.TabStop = false;
      // 
      // panelRight
      // 
      this.panelRight.Controls.Add(this.pictureBoxRight);
      this.panelRight.Controls.Add(this.labelRightName);
      this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelRight.Location = new System.Drawing.Point(138, 0);
      this.panelRight.Name = "panelRight";
      this.panelRight.Size = new System.Drawing.Size(162, 36);
      this.panelRight.TabIndex = 53;
      this.pictureBoxRight.BackColor = System.Drawing.Color.Transparent;
      this.pictureBoxRight.Image = PerfectIt.images.findconfigs;
      this.pictureBoxRight.Location = new System.Drawing.Point(10, 2);
      this.pictureBoxRight.Margin = new System.Windows.Forms.Padding(2);
      this.pictureBoxRight.Name = "pictureBoxRight";
      this.pictureBoxRight.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBoxRight.TabIndex = 53;
      this.pictureBoxRight.TabStop = false;
      this.labelRightName.AutoSize = true;
      this.labelRightName.BackColor = System.Drawing.Color.Transparent;
      this.labelRightName.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
      this.labelRightName.Location = new System.Drawing.Point(46, 12);
      this.labelRightName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.labelRightName.Name = "labelRightName";
      this.labelRightName.Size = new System.Drawing.Size(113, 15);
      this.labelRightName.TabIndex = 52;
      this.labelRightName.Text = "Typography review";
      base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
      base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      base.Controls.Add(this.panelRight);
      base.Controls.Add(this.panelLeft);
      base.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      base.Margin = new System.Windows.Forms.Padding(2);
      base.Name = "IndicatorsPane";
      base.Size = new System.Drawing.Size(300, 36);
      this.panelLeft.ResumeLayout(false);
      this.panelLeft.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
      panelRight.ResumeLayout(false);
      panelRight.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).EndInit();
      base.ResumeLayout(false);
    }

  }
}
