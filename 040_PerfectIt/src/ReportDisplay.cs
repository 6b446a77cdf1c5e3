using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Logging;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;

namespace PerfectIt
{
	/// <summary>
	/// Form to display a report.
	/// </summary>
	public class ReportDisplay : Form
    {
        private IContainer components = null;
        private TextBox txtReport;
        private Button btnClose;
        private Button btnSave;
        private Button btnCopyClip;

        /// <summary>
        /// Creates a new form for displaying reports in.
        /// </summary>
        /// <param name="strTextForReport">Text of new report.</param>
        /// <param name="strTitleOfReport">The title of the new report.</param>
        public ReportDisplay(String strTextForReport, String strTitleOfReport)
		{
			// Clearing the selection after the text is set stops the whole report showing as
			// selected when the form opens.
			InitializeComponent();
			txtReport.Text = strTextForReport;
			txtReport.SelectionStart = 0;
			txtReport.SelectionLength = 0;
            this.Text = strTitleOfReport;
        }

		/// <summary>
		/// Handle copy event.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		private void btnCopyClip_Click(Object sender, EventArgs e)
        {
            // copy the report text to the clipboard
            Clipboard.SetText(txtReport.Text);
			// Clipboard.SetText throws on an empty string, so an empty report fails here instead
			// of showing the message.
			DialogHelper.ShowBox(this, Resources.ReportDisplay_CopyReport_Complete__report_copied_to_clipboard_, String.Empty);
        }

        /// <summary>
        /// Show the form, owned by the host application window.
        /// </summary>
        public new void Show()
        {
            // This hides Form.Show rather than overriding it, so a caller holding the form as a
            // plain Form gets the unowned base Show.
            Show(WinAPI.GetOwnerWindow());
        }

        /// <summary>
        /// Handle save event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void btnSave_Click(Object sender, EventArgs e)
		{
			var dlg = new SaveFileDialog();
			//Set the file types allowed in the saveAs dialog
			dlg.Filter = @"Text file|*.txt";
			dlg.Title = @"Save report";
			// Show the dialog to get the name
			var strFileName = String.Empty;
			// Only an OK result gives a file name. A cancel leaves it empty, and the check below
			// then returns without writing anything.
			if (DialogHelper.IsYesOrOK(dlg.ShowDialog()))
			{
				strFileName = dlg.FileName;
			}
			// If anything returned, save it to a file
			if(string.IsNullOrEmpty(strFileName)) return;
			// StreamWriter overwrites an existing file and writes UTF-8. WriteLine adds a trailing
			// newline after the report text.
			using (var sw = new StreamWriter(strFileName))
			{
				sw.WriteLine(txtReport.Text);
				sw.Close();
			}
		}

        /// <summary>
        /// Handle the on load event of the form, to ensure it is not behind the MX form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Need to ensure the dialog box is in the middle of the application window
            // on top of everything. Especially important for MX, which otherwise dialog
            // can appear behind.
            WinAPI.GetWindowRect(WinAPI.GetActiveWindow(), out var rect);
            // The form is centred on whichever window is active at load time. For example, a
            // 1000-wide window at Left 100 and a 692-wide form give X = 100 + (1000 - 692) / 2 =
            // 254. This replaces the CenterParent placement.
            this.Location = new Point(rect.Left + (rect.Right - rect.Left - this.Width) / 2, rect.Top + (rect.Bottom - rect.Top - this.Height) / 2);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            var resources = new ComponentResourceManager(typeof(ReportDisplay));
            this.txtReport = new TextBox();
            this.btnClose = new Button();
            this.btnSave = new Button();
            this.btnCopyClip = new Button();
            this.SuspendLayout();
            // 
            // txtReport
            // 
            this.txtReport.Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtReport.Location = new Point(10, 10);
            this.txtReport.Margin = new Padding(2);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ScrollBars = ScrollBars.Vertical;
            this.txtReport.Size = new Size(674, 399);
            this.txtReport.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(584, 421);
            this.btnClose.Margin = new Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(102, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = string.Empty;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += (sender, e) => Close();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(475, 421);
            this.btnSave.Margin = new Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(102, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = string.Empty;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCopyClip
            // 
            this.btnCopyClip.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCopyClip.Location = new Point(366, 421);
            this.btnCopyClip.Margin = new Padding(2);
            this.btnCopyClip.Name = "btnCopyClip";
            this.btnCopyClip.Size = new Size(102, 30);
            this.btnCopyClip.TabIndex = 3;
            this.btnCopyClip.Text = string.Empty;
            this.btnCopyClip.UseVisualStyleBackColor = true;
            this.btnCopyClip.Click += new EventHandler(this.btnCopyClip_Click);
            // 
            // ReportDisplay
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(692, 460);
            this.Controls.Add(this.btnCopyClip);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtReport);
            this.Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(2);
            this.MinimizeBox = false;
            this.Name = "ReportDisplay";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ReportDisplay";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
