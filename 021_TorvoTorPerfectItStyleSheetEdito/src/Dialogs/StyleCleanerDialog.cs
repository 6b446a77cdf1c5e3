/*
 * A modal Windows Forms dialog that collects a root style, a secondary style and a name for a new
 * style from the caller's style reader service. The constructor fills both drop-down lists from
 * that service. Picking a root style suggests a name in the text box. OK, or Enter in the text
 * box, runs validation and closes the form only when it passes. The caller then reads RootStyle,
 * SecondaryStyle and TextInputted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls;
using CheckBox = TorvoTor.Controls.CheckBox;
using Label = TorvoTor.Controls.Label;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using static TorvoTor.Controls.Helpers.DialogHelper;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Dialogs
{
	public class StyleCleanerDialog : Form
	{
		private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleCleanerDialog));

		private IContainer components;
		private ExTextBox cleanedStyleNameTextBox;
		private Button okButton;
		private Button cancelButton;
		private Label cleanedStyleNameLabel;
		private ExComboBox rootStyleComboBox;
		private Label rootStyleLabel;
		private Label secondaryStyleLabel;
		private ExComboBox secondaryStyleComboBox;
		private Label noteLabel;

		/// <summary>
		/// 	Gets the text entered in the textbox.
		/// </summary>
		public string TextInputted => cleanedStyleNameTextBox.Text;

		/// <summary>
		/// Falls back to StyleId.Empty when nothing is selected. HandleOkButtonClick relies on this
		/// to detect a missing choice.
		/// </summary>
		public StyleId RootStyle => rootStyleComboBox.GetSelectedStyleId().IfNone(StyleId.Empty);

		public StyleId SecondaryStyle => secondaryStyleComboBox.GetSelectedStyleId().IfNone(StyleId.Empty);


		/// <summary>
		///     Initializes a new instance of the Style Cleaner dialog.
		/// </summary>
		public StyleCleanerDialog(IStyleReaderService service, StyleLocks styleLocks)
		{
			InitializeComponent();

			// Give it the focus when it opens
			ActiveControl = cleanedStyleNameTextBox;

			// InitializeComponent creates both lists hidden, so they are shown here.
			rootStyleComboBox.Visible = true;
			secondaryStyleComboBox.Visible = true;

			var availableStyles = service.GetAvailableStyles(styleLocks, false, true);
			// Built-in styles are left out of the root list only. The secondary list is queried
			// again below with a different third argument.
			availableStyles = availableStyles.Filter(m => !service.IsCurrentStyleBuiltInStyle(m));
			// Root items display the style name, while secondary items display the full ToString
			// text. Both store ToString as Value, which HandleRootSelectIndexChange parses back
			// with StyleId.New.
			var rootItem = availableStyles.Map(m => new CustomComboBoxItem { Text = m.Name, Value = m.ToString() }).ToArray();

			availableStyles = service.GetAvailableStyles(styleLocks, false, false);
			var secondaryItem = availableStyles.Map(m => new CustomComboBoxItem { Text = m.ToString(), Value = m.ToString() }).ToArray();


			rootStyleComboBox.Items.AddRange(rootItem.ToArray());
			secondaryStyleComboBox.Items.AddRange(secondaryItem.ToArray());
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);

			// The base handler computes the hit-test result first. Other messages pass through
			// unchanged.
			if (m.Msg != 0x84) return;    // WM_NCHITTEST

			var result = m.Result.ToInt32();
			// Any result from 10 to 17 becomes 18, and every other result is kept.
			if (result >= 10 && result <= 17)
				m.Result = new System.IntPtr(18);
		}

		/// <summary>
		///     Called when the user clicks the Cancel button.  Closes the dialog box with a DialogResult.Cancel result.
		/// </summary>
		private void HandleCancelButtonClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void HandleOkButtonClick(object sender, EventArgs e)
		{
			var noneSelectedStyle = new StyleId(string.Empty, 0.0m);
			// Checks run in order: root, then secondary, then sameness. Each failure shows a
			// message and returns without setting DialogResult, so the dialog stays open.
			if (RootStyle == noneSelectedStyle)
			{
				ShowBox(this, "Please select a root style", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
				return;
			}

			if (SecondaryStyle == noneSelectedStyle)
			{
				ShowBox(this, "Please select a secondary style", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
				return;
			}


			if (RootStyle == SecondaryStyle)
			{
				ShowBox(this, "Your root style and secondary style are the same", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
				return;
			}

			// Setting DialogResult on a modal form closes it, so no Close call is needed here.
			DialogResult = DialogResult.OK;
		}


		private void HandleTextboxKeyPress(object sender, KeyEventArgs keyEventArgs)
		{
			// Enter runs the same validation as the OK button.
			if (keyEventArgs.KeyCode == Keys.Return)
				HandleOkButtonClick(sender, keyEventArgs);
		}

		private void HandleRootSelectIndexChange(object sender, EventArgs e)
		{
			if (rootStyleComboBox.SelectedItem is CustomComboBoxItem item)
			{
				// The text box is overwritten on every root change, discarding any name the user
				// typed earlier.
				var remainder = StyleIdHelpers.CreateCleanedStyleId(StyleId.New(item.Value), "Remainder");
				SelectRoot(remainder);
			}
		}

		private void SelectRoot(StyleId styleId)
		{
			cleanedStyleNameTextBox.Text = styleId.Name;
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
			okButton = new Button();
			cancelButton = new Button();
			cleanedStyleNameLabel = new Label();
			rootStyleLabel = new Label();
			secondaryStyleLabel = new Label();
			noteLabel = new Label();
			secondaryStyleComboBox = new ExComboBox();
			rootStyleComboBox = new ExComboBox();
			cleanedStyleNameTextBox = new ExTextBox();
			SuspendLayout();
			// 
			// okButton
			// 
			okButton.AccessibleName = nameof(okButton);
			okButton.Location = new Point(190, 202);
			okButton.Margin = new Padding(2);
			okButton.Name = nameof(okButton);
			okButton.Size = new Size(110, 30);
			okButton.TabIndex = 3;
			okButton.Text = "OK";
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += HandleOkButtonClick;
			// 
			// cancelButton
			// 
			cancelButton.AccessibleName = nameof(cancelButton);
			cancelButton.Location = new Point(304, 202);
			cancelButton.Margin = new Padding(2);
			cancelButton.Name = nameof(cancelButton);
			cancelButton.Size = new Size(110, 30);
			cancelButton.TabIndex = 4;
			cancelButton.Text = "Cancel";
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += HandleCancelButtonClick;
			// 
			// cleanedStyleNameLabel
			// 
			cleanedStyleNameLabel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			cleanedStyleNameLabel.Location = new Point(12, 102);
			cleanedStyleNameLabel.Margin = new Padding(0);
			cleanedStyleNameLabel.Name = nameof(cleanedStyleNameLabel);
			cleanedStyleNameLabel.Size = new Size(178, 18);
			cleanedStyleNameLabel.TabIndex = 3;
			cleanedStyleNameLabel.Text = "New style name:";
			// 
			// rootStyleLabel
			// 
			rootStyleLabel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			rootStyleLabel.Location = new Point(12, 12);
			rootStyleLabel.Margin = new Padding(0);
			rootStyleLabel.Name = nameof(rootStyleLabel);
			rootStyleLabel.Size = new Size(175, 20);
			rootStyleLabel.TabIndex = 5;
			rootStyleLabel.Text = "Root style:";
			// 
			// secondaryStyleLabel
			// 
			secondaryStyleLabel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			secondaryStyleLabel.Location = new Point(12, 57);
			secondaryStyleLabel.Margin = new Padding(0);
			secondaryStyleLabel.Name = nameof(secondaryStyleLabel);
			secondaryStyleLabel.Size = new Size(175, 20);
			secondaryStyleLabel.TabIndex = 7;
			secondaryStyleLabel.Text = "Secondary style:";
			// 
			// noteLabel
			// 
			noteLabel.AutoSize = true;
			noteLabel.Location = new Point(13, 147);
			noteLabel.Margin = new Padding(4, 0, 4, 0);
			noteLabel.Name = nameof(noteLabel);
			noteLabel.Size = new Size(408, 15);
			noteLabel.TabIndex = 27;
			noteLabel.Text = "Select a root style and a secondary style for the new style.";
			// 
			// secondaryStyleComboBox
			// 
			secondaryStyleComboBox.AccessibleName = nameof(secondaryStyleComboBox);
			secondaryStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			secondaryStyleComboBox.FormattingEnabled = true;
			secondaryStyleComboBox.ItemHeight = 13;
			secondaryStyleComboBox.Location = new Point(190, 55);
			secondaryStyleComboBox.Margin = new Padding(2);
			secondaryStyleComboBox.Name = nameof(secondaryStyleComboBox);
			secondaryStyleComboBox.Size = new Size(224, 23);
			secondaryStyleComboBox.TabIndex = 1;
			secondaryStyleComboBox.Visible = false;
			// 
			// rootStyleComboBox
			// 
			rootStyleComboBox.AccessibleName = nameof(rootStyleComboBox);
			rootStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			rootStyleComboBox.FormattingEnabled = true;
			rootStyleComboBox.ItemHeight = 13;
			rootStyleComboBox.Location = new Point(190, 10);
			rootStyleComboBox.Margin = new Padding(2);
			rootStyleComboBox.Name = nameof(rootStyleComboBox);
			rootStyleComboBox.Size = new Size(224, 23);
			rootStyleComboBox.TabIndex = 0;
			rootStyleComboBox.Visible = false;
			rootStyleComboBox.SelectedIndexChanged += HandleRootSelectIndexChange;
			// 
			// cleanedStyleNameTextBox
			// 
			cleanedStyleNameTextBox.AccessibleName = nameof(cleanedStyleNameTextBox);
			cleanedStyleNameTextBox.BackColor = SystemColors.Window;
			cleanedStyleNameTextBox.BorderColor = Color.LightGray;
			cleanedStyleNameTextBox.ErrorBorder = false;
			cleanedStyleNameTextBox.Location = new Point(190, 100);
			cleanedStyleNameTextBox.Margin = new Padding(2);
			cleanedStyleNameTextBox.MultiLine = false;
			cleanedStyleNameTextBox.Name = nameof(cleanedStyleNameTextBox);
			cleanedStyleNameTextBox.Padding = new Padding(5);
			cleanedStyleNameTextBox.Size = new Size(224, 23);
			cleanedStyleNameTextBox.TabIndex = 2;
			cleanedStyleNameTextBox.KeyDown += HandleTextboxKeyPress;
			// 
			// StyleCleanerDialog
			// 
			AccessibleName = "Style Cleaner dialog";
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(425, 243);
			ControlBox = false;
			Controls.Add(noteLabel);
			Controls.Add(secondaryStyleLabel);
			Controls.Add(secondaryStyleComboBox);
			Controls.Add(rootStyleLabel);
			Controls.Add(rootStyleComboBox);
			Controls.Add(cleanedStyleNameLabel);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(cleanedStyleNameTextBox);
			Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Margin = new Padding(2);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = nameof(StyleCleanerDialog);
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Style Cleaner";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
