/*
 * A start-up page showing the themed logo, the edition text and an animated "Loading" label. A
 * designer timer ticks every 500 ms while the page is visible. Each tick refreshes the message
 * from StyleUpgradeHelper and then cycles a trailing run of one to three dots.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging;
using PerfectIt.Shared.Extensions;
using PerfectIt.Shared.Helpers.Styles;
using PerfectIt.Shared.Theme;

namespace PerfectIt.Word.TaskPaneUI.Pages
{
    public partial class LoadingPage : UserControl
    {
        private int dotCount;

        public LoadingPage()
        {
            // Starting at 3 makes the first tick wrap to one dot.
            dotCount = 3;

            InitializeComponent();

            this.picturePerfectIt.Image = AddinDPIImages.PerfectItBig.GetImage(Utils.DPI);
            this.picturePerfectItText.Image = AddinDPIImages.PerfectItWhiteText.GetImage(Utils.DPI);
            BackColor = ThemeManager.CurrentTheme.Secondary.ToColor();
            ForeColor = ThemeManager.CurrentTheme.SecondaryContrastText.ToColor();

            this.loadingLabel.ForeColor = ThemeManager.CurrentTheme.SecondaryContrastText.ToColor();
            this.labelEdition.ForeColor = ThemeManager.CurrentTheme.SecondaryContrastText.ToColor();

            this.Message = "Loading";
        }

        public string Message { get; set; }

        private void animationTimer_Tick(object sender, EventArgs e)
        {
            Message = StyleUpgradeHelper.GetMessage(StyleUpgradeHelper.Status, Message);
            // Cycles the count 3→1, 1→2, 2→3.
            dotCount = 1 + (dotCount % 3);
            // Pads with spaces to a fixed three characters, e.g. 1 gives ".  ", so the label's
            // text length stays constant.
            var dots = new string('.', dotCount) + new string(' ', 3 - dotCount);
            loadingLabel.Text = $"{Message}{dots}";
        }

        private void LoadingPane_VisibleChanged(object sender, EventArgs e)
        {
            // Pauses the animation while the page is hidden and resumes it when shown.
            animationTimer.Enabled = this.Visible;
        }
    }
}
