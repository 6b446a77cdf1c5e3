namespace PerfectIt.TaskPaneUI
{
	partial class VerticalContainer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.HeaderPanel = new System.Windows.Forms.Panel();
			this.ContentLayout = new PerfectIt.TaskPaneUI.VerticalTableLayout();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
			this.HeaderPanel.Name = "topPanel";
			this.HeaderPanel.Size = new System.Drawing.Size(300, 36);
			this.HeaderPanel.TabIndex = 0;
			// 
			// clearSpaceTableLayout
			// 
			this.ContentLayout.ColumnCount = 1;
			this.ContentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.ContentLayout.Dock = System.Windows.Forms.DockStyle.Top;
			this.ContentLayout.Location = new System.Drawing.Point(0, 36);
			this.ContentLayout.Name = "clearSpaceTableLayout";
			this.ContentLayout.RowCount = 7;
			this.ContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.ContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.ContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.ContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.ContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.ContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.ContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.ContentLayout.Size = new System.Drawing.Size(300, 518);
			this.ContentLayout.TabIndex = 3;
			// 
			// VerticalContainer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.ContentLayout);
			this.Controls.Add(this.HeaderPanel);
			this.Name = "VerticalContainer";
			this.Size = new System.Drawing.Size(300, 560);
			this.Resize += new System.EventHandler(this.VerticalContainer_Resize);
			this.ResumeLayout(false);

		}

		#endregion
		internal System.Windows.Forms.Panel HeaderPanel;
		internal VerticalTableLayout ContentLayout;
	}
}
