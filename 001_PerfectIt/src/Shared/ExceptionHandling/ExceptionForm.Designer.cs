using PerfectIt.Shared;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectIt.Shared.ExceptionHandling
{
    public class ExceptionForm : Form
    {
        private string logText;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TextBox textErrorLog;
        private Label labelTopErrorDescription;
        private Button buttonSend;
        private Button buttonContinue;
        private Label labelContinue;
        private Label labelErrorDetails;
        private Button buttonClose;
        private Button buttonCopy;

        public ExceptionForm(string logText, bool showContinue)
        {
            InitializeComponent();
            textErrorLog.Text = logText;
            this.logText = logText;

            // remove continue button and label if specified
            if (!showContinue)
            {
                buttonContinue.Visible = false;
                labelContinue.Visible = false;
                this.buttonClose.Top = this.buttonContinue.Top;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void buttonContinue_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(textErrorLog.Text);
            TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this, "The error details have been copied to the clipboard. Please paste into an email and send to support@helpdesk.example.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            StartDefaultClient();
        }

        /// <summary>
        /// Starts the default client.
        /// </summary>
        private void StartDefaultClient()
        {
            string err = "If possible, please attach the document you were working on. It will be stored securely and will not be seen by any third parties. \r\nThe error log below provides details that help us to improve PerfectIt. \r\n---- \r\n\r\n" + logText;
            err = Uri.EscapeDataString(err);

            // available body length is about 2000 chars, so just trim if this is too long
            if (err.Length > 2000)
            {
                // remove DataSet > line info to save space
                err = err.Replace(Uri.EscapeDataString("System.Data.DataSet.set_DataSetName(String value)"), "");

                // clear out license key data if present
                var iStart = err.IndexOf(Uri.EscapeDataString("Is key in file"), StringComparison.Ordinal);
                var iEnd = err.IndexOf(Uri.EscapeDataString("VerifyLicense"), StringComparison.Ordinal);
                if (iStart > -1 && iEnd > -1 && iEnd > iStart)
                {
                    err = err.Substring(0, iStart) + err.Substring(iEnd, err.Length - iEnd);
                }

                // ensure line info is included for easy dev debugging - but trim it if large
                var il = err.IndexOf(Uri.EscapeDataString(":line"), StringComparison.Ordinal);
                if (il > 1995)
                {
                    var size = 400;
                    il -= size;
                    err = "Line info: " + err.Substring(il, Math.Min(430, err.Length - il)) + " " + err;
                }
                
                // trim the rest down to suit remaining buffer
                if (err.Length > 1988)
                {
                    err = err.Substring(0, 1988) + "…(truncated)";
                }
            }

            try
            {
                var mailTo = "mailto:support@helpdesk.example" +
                            "?subject=PerfectIt%20Error%20Report%20Email" +
                            "&body=" + err;
                var process = new System.Diagnostics.Process();
                process.StartInfo.FileName = mailTo;
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.RedirectStandardOutput = false;
                process.Start();
            }
            catch (Exception)
            {
                TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this, "Please copy/paste the error description and send to 'support@helpdesk.example' via email. If possible, please attach the file you were working on. It will not be seen by any third parties.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionForm));
            this.textErrorLog = new System.Windows.Forms.TextBox();
            this.labelTopErrorDescription = new System.Windows.Forms.Label();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonContinue = new System.Windows.Forms.Button();
            this.labelContinue = new System.Windows.Forms.Label();
            this.labelErrorDetails = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textErrorLog
            // 
            this.textErrorLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textErrorLog.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textErrorLog.Location = new System.Drawing.Point(12, 150);
            this.textErrorLog.Margin = new System.Windows.Forms.Padding(2);
            this.textErrorLog.Multiline = true;
            this.textErrorLog.Name = "textErrorLog";
            this.textErrorLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textErrorLog.Size = new System.Drawing.Size(563, 326);
            this.textErrorLog.TabIndex = 0;
            // 
            // labelTopErrorDescription
            // 
            this.labelTopErrorDescription.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTopErrorDescription.Location = new System.Drawing.Point(9, 16);
            this.labelTopErrorDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTopErrorDescription.Name = "labelTopErrorDescription";
            this.labelTopErrorDescription.Size = new System.Drawing.Size(424, 54);
            this.labelTopErrorDescription.TabIndex = 1;
            this.labelTopErrorDescription.Text = "PerfectIt is not functioning correctly. Please copy the details below and send th" +
    "em to support@helpdesk.example.";
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.Location = new System.Drawing.Point(455, 42);
            this.buttonSend.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(120, 30);
            this.buttonSend.TabIndex = 2;
            this.buttonSend.Text = "Send Email";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonContinue
            // 
            this.buttonContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonContinue.Location = new System.Drawing.Point(455, 78);
            this.buttonContinue.Margin = new System.Windows.Forms.Padding(2);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new System.Drawing.Size(120, 30);
            this.buttonContinue.TabIndex = 3;
            this.buttonContinue.Text = "Continue";
            this.buttonContinue.UseVisualStyleBackColor = true;
            this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
            // 
            // labelContinue
            // 
            this.labelContinue.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelContinue.Location = new System.Drawing.Point(9, 70);
            this.labelContinue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelContinue.Name = "labelContinue";
            this.labelContinue.Size = new System.Drawing.Size(424, 55);
            this.labelContinue.TabIndex = 4;
            this.labelContinue.Text = "Press \'Continue\' to see if PerfectIt can carry on checking, or press \'close\' to ex" +
    "it.";
            // 
            // labelErrorDetails
            // 
            this.labelErrorDetails.AutoSize = true;
            this.labelErrorDetails.Location = new System.Drawing.Point(10, 128);
            this.labelErrorDetails.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelErrorDetails.Name = "labelErrorDetails";
            this.labelErrorDetails.Size = new System.Drawing.Size(73, 15);
            this.labelErrorDetails.TabIndex = 5;
            this.labelErrorDetails.Text = "Error Details:";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(455, 112);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 30);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopy.Location = new System.Drawing.Point(455, 8);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(120, 30);
            this.buttonCopy.TabIndex = 7;
            this.buttonCopy.Text = "Copy Details";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // ExceptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(588, 489);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelErrorDetails);
            this.Controls.Add(this.buttonContinue);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.labelTopErrorDescription);
            this.Controls.Add(this.textErrorLog);
            this.Controls.Add(this.labelContinue);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = AddinImages.Icon;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ExceptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
