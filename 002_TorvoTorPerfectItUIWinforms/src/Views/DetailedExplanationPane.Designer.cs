using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using PerfectIt.UI.Winforms.Themes;
using System.Windows.Forms;

namespace TorvoTor.PerfectIt.UI.Winforms.Views
{
    partial class DetailedExplanationPane
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WebBrowser browserControl;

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
            this.browserControl = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // browserControl
            // 
            this.browserControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.browserControl.Location = new System.Drawing.Point(8, 6);
            this.browserControl.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.browserControl.Name = "detailedExplanationBrowser";
            this.browserControl.Size = new System.Drawing.Size(307, 216);
            this.browserControl.TabIndex = 0;
            this.browserControl.WebBrowserShortcutsEnabled = false;
            // 
            // DetailedExplanationPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.browserControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(0, 32);
            this.Name = "DetailedExplanationPane";
            this.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
            this.Size = new System.Drawing.Size(323, 225);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
