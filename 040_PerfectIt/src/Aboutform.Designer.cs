using System.ComponentModel;
using System.Resources;
using PerfectIt;

namespace PerfectIt
{
	partial class AboutForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox versionGroupBox;
		private System.Windows.Forms.Label copyrightLabel;
		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.GroupBox licenseDetailsGroupBox;
		private System.Windows.Forms.Label licenseExpiryTextBox;
		private System.Windows.Forms.Label licenseTypeTextBox;
		private System.Windows.Forms.Label licenseNameTextBox;
		private System.Windows.Forms.Button okButton;

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.versionGroupBox = new System.Windows.Forms.GroupBox();
			this.copyrightLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.licenseDetailsGroupBox = new System.Windows.Forms.GroupBox();
			this.licenseExpiryTextBox = new System.Windows.Forms.Label();
			this.licenseTypeTextBox = new System.Windows.Forms.Label();
			this.licenseNameTextBox = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.versionGroupBox.SuspendLayout();
			this.licenseDetailsGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// versionGroupBox
			// 
			this.versionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.versionGroupBox.Controls.Add(this.copyrightLabel);
			this.versionGroupBox.Controls.Add(this.label3);
			this.versionGroupBox.Location = new System.Drawing.Point(12, 31);
			this.versionGroupBox.Margin = new System.Windows.Forms.Padding(2);
			this.versionGroupBox.Name = "VersionGroupBox";
			this.versionGroupBox.Padding = new System.Windows.Forms.Padding(2);
			this.versionGroupBox.Size = new System.Drawing.Size(306, 88);
			this.versionGroupBox.TabIndex = 0;
			this.versionGroupBox.TabStop = false;
			this.versionGroupBox.Text = "Application";
			// 
			// copyrightLabel
			// 
			this.copyrightLabel.AutoSize = true;
			this.copyrightLabel.Location = new System.Drawing.Point(11, 58);
			this.copyrightLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.copyrightLabel.Name = "CopyrightLabel";
			this.copyrightLabel.Size = new System.Drawing.Size(170, 15);
			this.copyrightLabel.TabIndex = 1;
			this.copyrightLabel.Text = "Copyright &#169; TorvoTor ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 26);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "Label3";
			this.label3.Size = new System.Drawing.Size(51, 15);
			this.label3.TabIndex = 0;
			this.label3.Text = "Version ";
			// 
			// licenseDetailsGroupBox
			// 
			this.licenseDetailsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.licenseDetailsGroupBox.Controls.Add(this.licenseExpiryTextBox);
			this.licenseDetailsGroupBox.Controls.Add(this.licenseTypeTextBox);
			this.licenseDetailsGroupBox.Controls.Add(this.licenseNameTextBox);
			this.licenseDetailsGroupBox.Location = new System.Drawing.Point(12, 125);
			this.licenseDetailsGroupBox.Margin = new System.Windows.Forms.Padding(2);
			this.licenseDetailsGroupBox.Name = "LicenseDetailsGroupBox";
			this.licenseDetailsGroupBox.Padding = new System.Windows.Forms.Padding(2);
			this.licenseDetailsGroupBox.Size = new System.Drawing.Size(306, 126);
			this.licenseDetailsGroupBox.TabIndex = 1;
			this.licenseDetailsGroupBox.TabStop = false;
			this.licenseDetailsGroupBox.Text = "Licensee Info";
			// 
			// LicenseExpiryTextBox
			// 
			this.licenseExpiryTextBox.AutoSize = true;
			this.licenseExpiryTextBox.Location = new System.Drawing.Point(11, 89);
			this.licenseExpiryTextBox.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.licenseExpiryTextBox.Name = "LicenseExpiryTextBox";
			this.licenseExpiryTextBox.Size = new System.Drawing.Size(91, 15);
			this.licenseExpiryTextBox.TabIndex = 2;
			this.licenseExpiryTextBox.Text = "License expiry: ";
			// 
			// LicenseTypeTextBox
			// 
			this.licenseTypeTextBox.AutoSize = true;
			this.licenseTypeTextBox.Location = new System.Drawing.Point(11, 58);
			this.licenseTypeTextBox.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.licenseTypeTextBox.Name = "LicenseTypeTextBox";
			this.licenseTypeTextBox.Size = new System.Drawing.Size(78, 15);
			this.licenseTypeTextBox.TabIndex = 1;
			this.licenseTypeTextBox.Text = "License type:";
			// 
			// LicenseNameTextBox
			// 
			this.licenseNameTextBox.AutoSize = true;
			this.licenseNameTextBox.Location = new System.Drawing.Point(11, 26);
			this.licenseNameTextBox.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.licenseNameTextBox.Name = "LicenseNameTextBox";
			this.licenseNameTextBox.Size = new System.Drawing.Size(73, 15);
			this.licenseNameTextBox.TabIndex = 0;
			this.licenseNameTextBox.Text = "Licensed to: ";
			// 
			// OKBtn
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(235, 260);
			this.okButton.Margin = new System.Windows.Forms.Padding(2);
			this.okButton.Name = "OKBtn";
			this.okButton.Size = new System.Drawing.Size(85, 30);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// AboutForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(331, 301);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.licenseDetailsGroupBox);
			this.Controls.Add(this.versionGroupBox);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PerfectItAbout";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About PerfectIt";
			this.versionGroupBox.ResumeLayout(false);
			this.versionGroupBox.PerformLayout();
			this.licenseDetailsGroupBox.ResumeLayout(false);
			this.licenseDetailsGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	} // AboutForm
}
