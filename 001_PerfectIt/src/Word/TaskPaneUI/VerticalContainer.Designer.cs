namespace PerfectIt.Word.TaskPaneUI
{
  partial class VerticalContainer
  {
    /// <summary> 
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    internal System.Windows.Forms.Panel HeaderPanel;
    internal VerticalTableLayout LayoutPanel;

    /// <summary> 
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.HeaderPanel = new System.Windows.Forms.Panel();
      this.LayoutPanel = new PerfectIt.Word.TaskPaneUI.VerticalTableLayout();
      this.SuspendLayout();
      // 
      // HeaderPanel
      // 
      this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
      this.HeaderPanel.Name = "HeaderPanel";
      this.HeaderPanel.Size = new System.Drawing.Size(300, 36);
      this.HeaderPanel.TabIndex = 0;
      // 
      // LayoutPanel
      // 
      this.LayoutPanel.ColumnCount = 1;
      this.LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.LayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.LayoutPanel.Location = new System.Drawing.Point(0, 36);
      this.LayoutPanel.Name = "LayoutPanel";
      this.LayoutPanel.RowCount = 7;
      this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.LayoutPanel.Size = new System.Drawing.Size(300, 518);
      this.LayoutPanel.TabIndex = 3;
      // 
      // VerticalContainer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.LayoutPanel);
      this.Controls.Add(this.HeaderPanel);
      this.Name = "VerticalContainer";
      this.Size = new System.Drawing.Size(300, 560);
      this.Resize += new System.EventHandler(this.OnResize);
      this.ResumeLayout(false);

    }
  }
}
