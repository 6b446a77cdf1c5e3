using TorvoTor.Controls;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Dialogs
{
    #region Form

    partial class CombineStylesDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.nameLabel = new System.Windows.Forms.Label();
            this.rootStylesLabel = new System.Windows.Forms.Label();
            this.combinedStylesLabel = new System.Windows.Forms.Label();
            this.restrictedLabel = new System.Windows.Forms.Label();
            this.additionalStylesCombo = new ExComboBox();
            this.rootStylesCombo = new ExComboBox();
            this.nameTextBox = new ExTextBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.AccessibleName = "okButton";
            this.okButton.Location = new System.Drawing.Point(190, 202);
            this.okButton.Margin = new System.Windows.Forms.Padding(2);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(110, 30);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "Combine";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleName = "cancelButton";
            this.cancelButton.Location = new System.Drawing.Point(304, 202);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(110, 30);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // nameLabel
            // 
            this.nameLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLabel.Location = new System.Drawing.Point(12, 102);
            this.nameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(178, 18);
            this.nameLabel.TabIndex = 3;
            this.nameLabel.Text = "Name of combined styles:";
            // 
            // rootStylesLabel
            // 
            this.rootStylesLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rootStylesLabel.Location = new System.Drawing.Point(12, 12);
            this.rootStylesLabel.Margin = new System.Windows.Forms.Padding(0);
            this.rootStylesLabel.Name = "rootStylesLabel";
            this.rootStylesLabel.Size = new System.Drawing.Size(175, 20);
            this.rootStylesLabel.TabIndex = 5;
            this.rootStylesLabel.Text = "Base style:";
            // 
            // combinedStylesLabel
            // 
            this.combinedStylesLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combinedStylesLabel.Location = new System.Drawing.Point(12, 57);
            this.combinedStylesLabel.Margin = new System.Windows.Forms.Padding(0);
            this.combinedStylesLabel.Name = "combinedStylesLabel";
            this.combinedStylesLabel.Size = new System.Drawing.Size(175, 20);
            this.combinedStylesLabel.TabIndex = 7;
            this.combinedStylesLabel.Text = "With additional rules from:";
            // 
            // restrictedLabel
            // 
            this.restrictedLabel.AutoSize = true;
            this.restrictedLabel.Location = new System.Drawing.Point(13, 147);
            this.restrictedLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.restrictedLabel.Name = "restrictedLabel";
            this.restrictedLabel.Size = new System.Drawing.Size(338, 15);
            this.restrictedLabel.TabIndex = 27;
            this.restrictedLabel.Text = "Locked styles can only be combined with styles with the same lock.";
            // 
            // additionalStylesCombo
            // 
            this.additionalStylesCombo.AccessibleName = "additionalStylesCombo";
            this.additionalStylesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.additionalStylesCombo.FormattingEnabled = true;
            this.additionalStylesCombo.ItemHeight = 13;
            this.additionalStylesCombo.Location = new System.Drawing.Point(190, 55);
            this.additionalStylesCombo.Margin = new System.Windows.Forms.Padding(2);
            this.additionalStylesCombo.Name = "additionalStylesCombo";
            this.additionalStylesCombo.Size = new System.Drawing.Size(224, 23);
            this.additionalStylesCombo.TabIndex = 1;
            this.additionalStylesCombo.Visible = false;
            this.additionalStylesCombo.SelectedIndexChanged += new System.EventHandler(this.AdditionalStylesCombo_SelectedIndexChanged);
            // 
            // rootStylesCombo
            // 
            this.rootStylesCombo.AccessibleName = "rootStylesCombo";
            this.rootStylesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rootStylesCombo.FormattingEnabled = true;
            this.rootStylesCombo.ItemHeight = 13;
            this.rootStylesCombo.Location = new System.Drawing.Point(190, 10);
            this.rootStylesCombo.Margin = new System.Windows.Forms.Padding(2);
            this.rootStylesCombo.Name = "rootStylesCombo";
            this.rootStylesCombo.Size = new System.Drawing.Size(224, 23);
            this.rootStylesCombo.TabIndex = 0;
            this.rootStylesCombo.Visible = false;
            this.rootStylesCombo.SelectedIndexChanged += new System.EventHandler(this.RootStylesCombo_SelectedIndexChanged);
            // 
            // nameTextBox
            // 
            this.nameTextBox.AccessibleName = "nameTextBox";
            this.nameTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.nameTextBox.BorderColor = System.Drawing.Color.LightGray;
            this.nameTextBox.ErrorBorder = false;
            this.nameTextBox.Location = new System.Drawing.Point(190, 100);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.nameTextBox.MultiLine = false;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Padding = new System.Windows.Forms.Padding(5);
            this.nameTextBox.Size = new System.Drawing.Size(224, 23);
            this.nameTextBox.TabIndex = 2;
            this.nameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NameTextBox_KeyDown);
            // 
            // CombineStylesDialog
            // 
            this.AccessibleName = "StyleEditorForm";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(425, 243);
            this.ControlBox = false;
            this.Controls.Add(this.restrictedLabel);
            this.Controls.Add(this.combinedStylesLabel);
            this.Controls.Add(this.additionalStylesCombo);
            this.Controls.Add(this.rootStylesLabel);
            this.Controls.Add(this.rootStylesCombo);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.nameTextBox);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StyleEditorForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Combine Styles";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ExTextBox nameTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label nameLabel;
        private ExComboBox rootStylesCombo;
        private System.Windows.Forms.Label rootStylesLabel;
        private System.Windows.Forms.Label combinedStylesLabel;
        private ExComboBox additionalStylesCombo;
        private System.Windows.Forms.Label restrictedLabel;
    }

    #endregion
}
