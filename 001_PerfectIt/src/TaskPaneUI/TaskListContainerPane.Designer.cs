namespace PerfectIt.TaskPaneUI {
	partial class TaskListContainerPane {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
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
            this._listboxContainer = new System.Windows.Forms.Panel();
            this.docPartsList = new PerfectIt.Gather.TaskPaneUI.AdvancedListBox();
            this.footnotesList = new PerfectIt.Gather.TaskPaneUI.AdvancedListBox();
            this.imagesList = new PerfectIt.Gather.TaskPaneUI.AdvancedListBox();
            this.figuresList = new PerfectIt.Gather.TaskPaneUI.AdvancedListBox();
            this.tablesList = new PerfectIt.Gather.TaskPaneUI.AdvancedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._details = new TorvoTor.Controls.LinkLabel();
            this._progress = new TorvoTor.Controls.ProgressBar();
            this._background = new System.Windows.Forms.CheckBox();
            this._highlights = new System.Windows.Forms.CheckBox();
            this._listboxContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _listboxContainer
            // 
            this._listboxContainer.Controls.Add(this.docPartsList);
            this._listboxContainer.Controls.Add(this.footnotesList);
            this._listboxContainer.Controls.Add(this.imagesList);
            this._listboxContainer.Controls.Add(this.figuresList);
            this._listboxContainer.Controls.Add(this.tablesList);
            this._listboxContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listboxContainer.Location = new System.Drawing.Point(0, 0);
            this._listboxContainer.Margin = new System.Windows.Forms.Padding(4);
            this._listboxContainer.Name = "_listboxContainer";
            this._listboxContainer.Padding = new System.Windows.Forms.Padding(10);
            this._listboxContainer.Size = new System.Drawing.Size(375, 316);
            this._listboxContainer.TabIndex = 2;
            // 
            // docPartsList
            // 
            this.docPartsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.docPartsList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.docPartsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docPartsList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.docPartsList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.docPartsList.FormattingEnabled = true;
            this.docPartsList.IntegralHeight = false;
            this.docPartsList.ItemHeight = 32;
            this.docPartsList.Location = new System.Drawing.Point(8, 8);
            this.docPartsList.Margin = new System.Windows.Forms.Padding(10, 0, 4, 0);
            this.docPartsList.Name = "docPartsList";
            this.docPartsList.Size = new System.Drawing.Size(284, 224);
            this.docPartsList.TabIndex = 30;
            this.docPartsList.TabStop = false;
            this.docPartsList.Visible = false;
            // 
            // footnotesList
            // 
            this.footnotesList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.footnotesList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.footnotesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footnotesList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.footnotesList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.footnotesList.FormattingEnabled = true;
            this.footnotesList.IntegralHeight = false;
            this.footnotesList.ItemHeight = 32;
            this.footnotesList.Location = new System.Drawing.Point(8, 8);
            this.footnotesList.Margin = new System.Windows.Forms.Padding(10, 0, 4, 0);
            this.footnotesList.Name = "footnotesList";
            this.footnotesList.Size = new System.Drawing.Size(284, 224);
            this.footnotesList.TabIndex = 29;
            this.footnotesList.TabStop = false;
            this.footnotesList.Visible = false;
            // 
            // imagesList
            // 
            this.imagesList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imagesList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.imagesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagesList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.imagesList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.imagesList.FormattingEnabled = true;
            this.imagesList.IntegralHeight = false;
            this.imagesList.ItemHeight = 32;
            this.imagesList.Location = new System.Drawing.Point(8, 8);
            this.imagesList.Margin = new System.Windows.Forms.Padding(10, 0, 4, 0);
            this.imagesList.Name = "imagesList";
            this.imagesList.Size = new System.Drawing.Size(284, 224);
            this.imagesList.TabIndex = 33;
            this.imagesList.TabStop = false;
            this.imagesList.Visible = false;
            // 
            // figuresList
            // 
            this.figuresList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.figuresList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.figuresList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.figuresList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.figuresList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.figuresList.FormattingEnabled = true;
            this.figuresList.IntegralHeight = false;
            this.figuresList.ItemHeight = 32;
            this.figuresList.Location = new System.Drawing.Point(8, 8);
            this.figuresList.Margin = new System.Windows.Forms.Padding(10, 0, 4, 0);
            this.figuresList.Name = "figuresList";
            this.figuresList.Size = new System.Drawing.Size(284, 224);
            this.figuresList.TabIndex = 32;
            this.figuresList.TabStop = false;
            this.figuresList.Visible = false;
            // 
            // tablesList
            // 
            this.tablesList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tablesList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.tablesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablesList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tablesList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.tablesList.FormattingEnabled = true;
            this.tablesList.IntegralHeight = false;
            this.tablesList.ItemHeight = 32;
            this.tablesList.Location = new System.Drawing.Point(8, 8);
            this.tablesList.Margin = new System.Windows.Forms.Padding(10, 0, 4, 0);
            this.tablesList.Name = "tablesList";
            this.tablesList.Size = new System.Drawing.Size(284, 224);
            this.tablesList.TabIndex = 28;
            this.tablesList.TabStop = false;
            this.tablesList.Visible = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._details);
            this.panel1.Controls.Add(this._progress);
            this.panel1.Controls.Add(this._background);
            this.panel1.Controls.Add(this._highlights);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 316);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 56);
            this.panel1.TabIndex = 34;
            // 
            // _details
            // 
            this._details.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this._details.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._details.AutoSize = true;
            this._details.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._details.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this._details.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this._details.Location = new System.Drawing.Point(312, 2);
            this._details.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._details.Name = "_details";
            this._details.Size = new System.Drawing.Size(44, 19);
            this._details.TabIndex = 57;
            this._details.TabStop = true;
            this._details.Text = "Details";
            // 
            // _progress
            // 
            this._progress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._progress.Depth = 4;
            this._progress.Location = new System.Drawing.Point(12, 38);
            this._progress.Margin = new System.Windows.Forms.Padding(4);
            this._progress.Name = "_progress";
            this._progress.Size = new System.Drawing.Size(352, 12);
            this._progress.TabIndex = 54;
            this._progress.Text = "progressBar2";
            // 
            // _background
            // 
            this._background.AutoSize = true;
            this._background.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._background.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this._background.Location = new System.Drawing.Point(11, 2);
            this._background.Margin = new System.Windows.Forms.Padding(4);
            this._background.Name = "_background";
            this._background.Size = new System.Drawing.Size(148, 20);
            this._background.TabIndex = 56;
            this._background.TabStop = false;
            this._background.Text = "Highlight sections";
            this._background.UseVisualStyleBackColor = true;
            // 
            // _highlights
            // 
            this._highlights.AutoSize = true;
            this._highlights.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._highlights.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this._highlights.Location = new System.Drawing.Point(11, 2);
            this._highlights.Margin = new System.Windows.Forms.Padding(4);
            this._highlights.Name = "_highlights";
            this._highlights.Size = new System.Drawing.Size(148, 20);
            this._highlights.TabIndex = 55;
            this._highlights.TabStop = false;
            this._highlights.Text = "Highlight sections";
            this._highlights.UseVisualStyleBackColor = true;
            // 
            // TaskListContainerPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._listboxContainer);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "TaskListContainerPane";
            this.Size = new System.Drawing.Size(375, 372);
            this._listboxContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

		#endregion

		private System.Windows.Forms.Panel _listboxContainer;
        internal PerfectIt.Gather.TaskPaneUI.AdvancedListBox docPartsList;
        internal PerfectIt.Gather.TaskPaneUI.AdvancedListBox footnotesList;
        internal PerfectIt.Gather.TaskPaneUI.AdvancedListBox imagesList;
        internal PerfectIt.Gather.TaskPaneUI.AdvancedListBox figuresList;
        internal PerfectIt.Gather.TaskPaneUI.AdvancedListBox tablesList;
        internal System.Windows.Forms.CheckBox _highlights;
        internal System.Windows.Forms.CheckBox _background;
        internal TorvoTor.Controls.ProgressBar _progress;
        internal TorvoTor.Controls.LinkLabel _details;
        internal System.Windows.Forms.Panel panel1;
    }
}
