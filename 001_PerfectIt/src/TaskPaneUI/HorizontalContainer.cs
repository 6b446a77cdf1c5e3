/*
 * A fill-docked container with a 30-pixel strip across the top and, below it, a left-docked,
 * auto-sizing table of one row and four columns. Callers fill both areas with controls, and Clear
 * empties both without disposing the removed controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Controls.Utilities;

namespace PerfectIt.TaskPaneUI
{
  [TraceLogger]
  public class HorizontalContainer : UserControl
  {
    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.Panel TopPanel;
    internal System.Windows.Forms.TableLayoutPanel panelButtons;

    public HorizontalContainer()
    {
      this.components = null;
      InitializeComponent();
      this.Dock = System.Windows.Forms.DockStyle.Fill;
    }

    public void Clear()
    {
      this.TopPanel.Controls.Clear();
      this.panelButtons.Controls.Clear();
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
    /// panelButtons is added before TopPanel because WinForms docks the last-added control first:
    /// TopPanel claims the top strip, and panelButtons docks left in the space that remains.
    /// </summary>
    private void InitializeComponent()
    {
      this.TopPanel = new System.Windows.Forms.Panel();
      this.panelButtons = new System.Windows.Forms.TableLayoutPanel();
      base.SuspendLayout();
      this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopPanel.Location = new System.Drawing.Point(0, 0);
      this.TopPanel.Name = "TopPanel";
      this.TopPanel.Size = new System.Drawing.Size(304, 30);
      this.TopPanel.TabIndex = 0;
      this.panelButtons.AutoSize = true;
      this.panelButtons.ColumnCount = 4;
      this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelButtons.Location = new System.Drawing.Point(0, 30);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.RowCount = 1;
      this.panelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.panelButtons.Size = new System.Drawing.Size(0, 170);
      this.panelButtons.TabIndex = 1;
      base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
      base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      base.AutoScroll = true;
      base.Controls.Add(this.panelButtons);
      base.Controls.Add(this.TopPanel);
      base.Name = "HorizontalContainer";
      base.Size = new System.Drawing.Size(304, 200);
      base.ResumeLayout(false);
      base.PerformLayout();
    }

  }

}
