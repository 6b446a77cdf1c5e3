/*
 * Stacks a check-info pane above a fix pane and overlays a detailed-explanation pane at the same
 * top-left point, showing either the first two panes or the third. PopulateControls fills both
 * info panes from one model, and the show and hide methods swap their visibility. Office
 * theme-change window messages refresh the explanation pane's theme.
 */
using TorvoTor.Controls.Utilities;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using LanguageExt;
using System.ComponentModel;
using System.Windows.Forms;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.UI.Winforms.Views
{
    public class CheckDetailsHolderPane : UserControl
    {
        private IContainer components;

        public CheckDetailsHolderPane()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the panes it touches; it starts
            // with the explanation hidden and the see-more button off.
            InitializeTheme();
        }


        public Either<TorvoTor.DataTypes.Failure,Unit> PopulateControls(ViewModels.IssueInfoViewModel model)
        {
            // Bind runs the second step only when the first returns Right, so a failure from
            // CurrentCheckInfo is returned as is and DetailedExplanation stays unpopulated.
            return CurrentCheckInfo.PopulateControls(model).Bind(__ => DetailedExplanation.PopulateControls(model.DetailedExplanation));
        }

        private void InitializeTheme()
        {
            DetailedExplanation.Visible = false;
            CurrentCheckInfo.buttonSeeMore.Visible = false;
        }

        public void ShowDetailedExplanation()
        {
            DetailedExplanation.Visible = true;
            CurrentCheckInfo.Visible = false;
            FixContainer.Visible = false;

            DetailedExplanation.UpdateDetailedExplanationTheme();
        }

        public void HideDetailedExplanation()
        {
            CurrentCheckInfo.Visible = true;
            FixContainer.Visible = true;
            DetailedExplanation.Visible = false;
        }

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first so normal message processing is never skipped; only the
            // custom theme message adds a refresh.
            base.WndProc(ref m);

            if (m.Msg == Utils.CM_OfficeThemeChanged)
            {
                DetailedExplanation.UpdateDetailedExplanationTheme();
            }
        }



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
            this.FixContainer = new TorvoTor.PerfectIt.UI.Winforms.Views.FixContainerPane();
            this.CurrentCheckInfo = new TorvoTor.PerfectIt.UI.Winforms.Views.CurrentCheckInfoPane();
            this.DetailedExplanation = new TorvoTor.PerfectIt.UI.Winforms.Views.DetailedExplanationPane();
            this.SuspendLayout();
            // 
            // FixContainer
            // 
            this.FixContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.FixContainer.AutoSize = true;
            this.FixContainer.Location = new System.Drawing.Point(0, 131);
            this.FixContainer.Margin = new System.Windows.Forms.Padding(0);
            this.FixContainer.Name = "FixContainer";
            this.FixContainer.Size = new System.Drawing.Size(306, 94);
            this.FixContainer.TabIndex = 2;
            // 
            // CurrentCheckInfo
            // 
            this.CurrentCheckInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrentCheckInfo.AutoSize = true;
            this.CurrentCheckInfo.Location = new System.Drawing.Point(0, 0);
            this.CurrentCheckInfo.Margin = new System.Windows.Forms.Padding(0);
            this.CurrentCheckInfo.MinimumSize = new System.Drawing.Size(0, 32);
            this.CurrentCheckInfo.Name = "CurrentCheckInfo";
            this.CurrentCheckInfo.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
            this.CurrentCheckInfo.Size = new System.Drawing.Size(306, 131);
            this.CurrentCheckInfo.TabIndex = 1;
            // 
            // DetailedExplanation
            // 
            this.DetailedExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailedExplanation.AutoSize = true;
            this.DetailedExplanation.Location = new System.Drawing.Point(0, 0);
            this.DetailedExplanation.Margin = new System.Windows.Forms.Padding(2);
            this.DetailedExplanation.MinimumSize = new System.Drawing.Size(0, 32);
            this.DetailedExplanation.Name = "DetailedExplanation";
            this.DetailedExplanation.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
            this.DetailedExplanation.Size = new System.Drawing.Size(306, 225);
            this.DetailedExplanation.TabIndex = 3;
            // 
            // CheckDetailsHolderPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.FixContainer);
            this.Controls.Add(this.CurrentCheckInfo);
            this.Controls.Add(this.DetailedExplanation);
            this.Name = "CheckDetailsHolderPane";
            this.Size = new System.Drawing.Size(306, 225);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion
        public CurrentCheckInfoPane CurrentCheckInfo;
        public FixContainerPane FixContainer;
        public DetailedExplanationPane DetailedExplanation;
    }
}
