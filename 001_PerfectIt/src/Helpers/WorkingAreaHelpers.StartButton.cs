// Written new: the members of WorkingAreaHelpers that the Word task pane's start/skip button calls
// (PerfectItTaskPane.MatchListEvents.cs: startButton); the first commit does not hold them.
using System.Threading.Tasks;
using System.Windows.Forms;
using PerfectIt.Models;
using TorvoTor.PerfectIt.Interop.Word;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt.Helpers
{
    static partial class WorkingAreaHelpers
    {
        /// <summary>
        /// Stops the check that is running: cycling through all checks ends, the model leaves the
        /// loading view (so no check counts as running), the progress panel and its title are
        /// cleared, and the pane goes back to its start screen.
        /// </summary>
        public static Task StopCurrentCheck(AppModel<Document, Range> model, Panel progressBarPanel, System.Windows.Forms.Label panelTitle, PerfectItTaskPane pane)
        {
            model.cycleAllTests = false;
            model.CurrentView = PerfectIt.DataTypes.CurrentViews.Start;
            progressBarPanel.Visible = false;
            panelTitle.Text = string.Empty;
            pane.ResetScreen();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Widens the start button when its caption (Start or Skip) no longer fits, and lays the
        /// pane out again.
        /// </summary>
        public static void ResizePanelForSkipButton(PerfectItTaskPane pane, Button startButton)
        {
            var needed = TextRenderer.MeasureText(startButton.Text, startButton.Font).Width + startButton.Padding.Horizontal + 16;
            if (startButton.Width < needed)
            {
                startButton.Width = needed;
            }

            pane.PerformLayout();
        }
    }
}
