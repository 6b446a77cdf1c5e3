/*
 * Builds the whole dialog in code at fixed 96-DPI positions and then lets the form scale it to the
 * screen. OK and Cancel carry DialogResult values, so either one closes a modal ShowDialog with
 * that result, and Enter and Escape trigger them. The caller then reads StopShowingCheckbox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvoTor.Controls.Helpers
{
	/// <summary>
	/// Modal confirmation: the message under its title, an optional logo, a "stop showing" check box
	/// and OK / Cancel. StopShowingCheckbox tells the caller whether the box was ticked.
	/// </summary>
	public class ConfirmBox : Form
	{
		private readonly System.Windows.Forms.Label messageLabel;
		private readonly System.Windows.Forms.CheckBox stopShowingCheckBox;
		private readonly Button okButton;
		private readonly Button cancelButton;
		private readonly PictureBox logo;

		public ConfirmBox(string message, bool flowLogo = false, string title = "Confirm", bool stopShowingChecked = false, string okText = "OK", string chkStopShowingText = "Do not show this again")
		{
			SuspendLayout();
			logo = new PictureBox
			{
				Location = new Point(12, 12),
				Size = new Size(48, 48),
				SizeMode = PictureBoxSizeMode.Zoom,
				Visible = flowLogo
			};
			// Example: with the logo, left is 72 and the label is 308 wide (72 to 380); without
			// it, left is 12 and the label is 368 wide; either way it ends 12 pixels inside the
			// 392-wide client area.
			int left = flowLogo ? 72 : 12;
			messageLabel = new System.Windows.Forms.Label
			{
				Location = new Point(left, 12),
				Size = new Size(380 - left, 80),
				Text = message
			};
			stopShowingCheckBox = new System.Windows.Forms.CheckBox
			{
				AutoSize = true,
				Checked = stopShowingChecked,
				Location = new Point(left, 100),
				Text = chkStopShowingText
			};
			okButton = new Button
			{
				DialogResult = DialogResult.OK,
				Location = new Point(212, 130),
				Size = new Size(80, 26),
				Text = okText
			};
			cancelButton = new Button
			{
				DialogResult = DialogResult.Cancel,
				Location = new Point(300, 130),
				Size = new Size(80, 26),
				Text = "Cancel"
			};

			AcceptButton = okButton;
			CancelButton = cancelButton;
			AutoScaleDimensions = new SizeF(96F, 96F);
			// Dpi mode scales the 96-DPI layout by the screen DPI, for example by 1.5 at 144 DPI.
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(392, 168);
			Controls.AddRange(new Control[] { logo, messageLabel, stopShowingCheckBox, okButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = title;
			ResumeLayout(false);
		}

		/// <summary>
		/// Returns the box's state whichever button closed the dialog.
		/// </summary>
		public bool StopShowingCheckbox
		{
			get { return stopShowingCheckBox.Checked; }
		}
	}
}
