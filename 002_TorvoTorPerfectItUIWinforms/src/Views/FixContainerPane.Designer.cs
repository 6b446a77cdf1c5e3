using TorvoTor.Controls;
using System.Windows.Forms;

namespace TorvoTor.PerfectIt.UI.Winforms.Views
{
    partial class FixContainerPane
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public TorvoTor.Controls.RadioButton AlternativeRadioButton;
        public TorvoTor.Controls.RadioButton PreferredRadioButton;
        public TorvoTor.Controls.Label labelBespokeDescription;
        public TorvoTor.Controls.Label DescriptionOfFix;
        public TorvoTor.Controls.Label Group;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.Group = new TorvoTor.Controls.Label();
            this.labelBespokeDescription = new TorvoTor.Controls.Label();
            this.DescriptionOfFix = new TorvoTor.Controls.Label();
            this.AlternativeRadioButton = new TorvoTor.Controls.RadioButton();
            this.PreferredRadioButton = new TorvoTor.Controls.RadioButton();
            this.SuspendLayout();
            // 
            // Group
            // 
            this.Group.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Group.AutoEllipsis = true;
            this.Group.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Group.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.Group.Location = new System.Drawing.Point(8, 8);
            this.Group.Name = "Issue";
            this.Group.Size = new System.Drawing.Size(282, 22);
            this.Group.TabIndex = 5;
            this.Group.Text = "Issue";
            // 
            // labelBespokeDescription - used for bespoke checks description
            // 
            this.labelBespokeDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBespokeDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelBespokeDescription.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.labelBespokeDescription.Location = new System.Drawing.Point(8, 40);
            this.labelBespokeDescription.Name = "labelBespokeDescription";
            this.labelBespokeDescription.Size = new System.Drawing.Size(282, 43);
            this.labelBespokeDescription.TabIndex = 10;
            this.labelBespokeDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // DescriptionOfFix
            // 
            this.DescriptionOfFix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DescriptionOfFix.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DescriptionOfFix.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.DescriptionOfFix.Location = new System.Drawing.Point(8, 40);
            this.DescriptionOfFix.Name = "DescriptionOfFix";
            this.DescriptionOfFix.Size = new System.Drawing.Size(282, 43);
            this.DescriptionOfFix.TabIndex = 9;
            // 
            // AlternativeRadioButton
            // 
            this.AlternativeRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.AlternativeRadioButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AlternativeRadioButton.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.AlternativeRadioButton.Location = new System.Drawing.Point(8, 64);
            this.AlternativeRadioButton.Name = "AlternativeRadioButton";
            this.AlternativeRadioButton.Size = new System.Drawing.Size(282, 21);
            this.AlternativeRadioButton.TabIndex = 5;
            this.AlternativeRadioButton.Text = "Alternative fix";
            this.AlternativeRadioButton.UseVisualStyleBackColor = true;
            // 
            // PreferredRadioButton
            // 
            this.PreferredRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PreferredRadioButton.Checked = true;
            this.PreferredRadioButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PreferredRadioButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PreferredRadioButton.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.PreferredRadioButton.Location = new System.Drawing.Point(8, 38);
            this.PreferredRadioButton.Name = "PreferredRadioButton";
            this.PreferredRadioButton.Size = new System.Drawing.Size(282, 21);
            this.PreferredRadioButton.TabIndex = 4;
            this.PreferredRadioButton.Text = "Preferred fix";
            this.PreferredRadioButton.UseVisualStyleBackColor = true;
            // 
            // FixContainerPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.Group);
            this.Controls.Add(this.AlternativeRadioButton);
            this.Controls.Add(this.PreferredRadioButton);
            this.Controls.Add(this.DescriptionOfFix);
            this.Controls.Add(this.labelBespokeDescription);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FixContainerPane";
            this.Size = new System.Drawing.Size(300, 94);
            this.ResumeLayout(false);

        }



        #endregion
    }
}
