using TorvoTor.Controls;
using static TorvoTor.Controls.NavigationPanel;
using System.Drawing;
using System.Windows.Forms;

namespace TorvoTor.PerfectIt.UI.Winforms.Views
{
    partial class CurrentCheckInfoPane
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public NavigationItem labelCurrentCheck;
        public NavigationItem buttonRepeat;
        public NavigationItem buttonSelectCheck;
        public NavigationPanel navigationPane;
        public MultiLineText DescriptionOfCheck;
        private NavigationItem buttonSeeMore_container;
        public System.Windows.Forms.Button buttonSeeMore;
        private System.Windows.Forms.Panel pnlTop;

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
            this.DescriptionOfCheck = new TorvoTor.Controls.MultiLineText();
            this.navigationPane = new TorvoTor.Controls.NavigationPanel();
            this.labelCurrentCheck = new TorvoTor.Controls.NavigationPanel.NavigationItem();
            this.buttonSeeMore_container = new TorvoTor.Controls.NavigationPanel.NavigationItem();
            this.buttonRepeat = new TorvoTor.Controls.NavigationPanel.NavigationItem();
            this.buttonSelectCheck = new TorvoTor.Controls.NavigationPanel.NavigationItem();
            this.buttonSeeMore = new System.Windows.Forms.Button();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // DescriptionOfCheck
            //
            this.DescriptionOfCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.DescriptionOfCheck.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DescriptionOfCheck.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.DescriptionOfCheck.LineInterval = 0;
            this.DescriptionOfCheck.Location = new System.Drawing.Point(0, 0);
            this.DescriptionOfCheck.Name = "DescriptionOfCheck";
            this.DescriptionOfCheck.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.DescriptionOfCheck.Size = new System.Drawing.Size(290, 65);
            this.DescriptionOfCheck.TabIndex = 3;
            this.DescriptionOfCheck.Text = "multiLineTextControl1";
            this.DescriptionOfCheck.ToolTipText = null;
            // 
            // navigationPane
            //
            this.navigationPane.Dock = DockStyle.Top;
            this.navigationPane.FocusedItem = null;
            this.navigationPane.Font = new Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.navigationPane.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.navigationPane.Items.Add(labelCurrentCheck);
            this.navigationPane.Items.Add(buttonSeeMore_container);
            this.navigationPane.Items.Add(buttonRepeat);
            this.navigationPane.Items.Add(buttonSelectCheck);
            this.navigationPane.LineInterval = 0;
            this.navigationPane.Location = new System.Drawing.Point(8, 6);
            this.navigationPane.Name = "navigationPane";
            this.navigationPane.Size = new System.Drawing.Size(290, 29);
            this.navigationPane.TabIndex = 0;
            // 
            // labelCurrentCheck
            //
            this.labelCurrentCheck.ItemType = NavigationItemType.Label;
            this.labelCurrentCheck.Size = new Size(24, 24);
            this.labelCurrentCheck.Stretch = true;
            this.labelCurrentCheck.Text = "Immediate";
            // 
            // buttonSeeMore_container
            //
            this.buttonSeeMore_container.Size = new Size(4, 24);
            // 
            // buttonRepeat
            //
            this.buttonRepeat.Size = new Size(22, 20);
            this.buttonRepeat.ToolTip = "Repeat last check";
            // 
            // buttonSelectCheck
            //
            this.buttonSelectCheck.Size = new Size(22, 20);
            this.buttonSelectCheck.ToolTip = "Select check";
            //
            //buttonSeeMore
            //
            this.buttonSeeMore.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSeeMore.BackColor = System.Drawing.Color.Transparent;
            this.buttonSeeMore.FlatAppearance.BorderSize = 0;
            this.buttonSeeMore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.buttonSeeMore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSeeMore.Font = new Font("Segoe UI", 10F);
            this.buttonSeeMore.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonSeeMore.Location = new System.Drawing.Point(0, 65);
            this.buttonSeeMore.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.buttonSeeMore.Name = "DescriptionOfCheck_linkLabel_detailedExplanation";
            this.buttonSeeMore.Size = new System.Drawing.Size(290, 25);
            this.buttonSeeMore.TabIndex = 5;
            this.buttonSeeMore.Text = "See more...";
            this.buttonSeeMore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSeeMore.UseVisualStyleBackColor = false;
            //
            //pnlTop
            //
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.pnlTop.Controls.Add(this.buttonSeeMore);
            this.pnlTop.Controls.Add(this.DescriptionOfCheck);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(8, 35);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(290, 90);
            this.pnlTop.TabIndex = 6;
            // 
            // CurrentCheckInfoPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.navigationPane);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(0, 32);
            this.Name = "CurrentCheckInfoPane";
            this.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
            this.Size = new System.Drawing.Size(306, 131);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
