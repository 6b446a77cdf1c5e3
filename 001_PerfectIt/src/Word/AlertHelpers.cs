// Written new: the alert the Word task pane raises as the user skips checks (PerfectItTaskPane.MatchListEvents.cs: startButton);
// the first commit does not hold it. The pane counts skips and sets the count to 4 whenever a row of a match list is
// selected (the user has engaged); as the pane's learning balloon (DisplayResults), the alert comes when the count
// reaches exactly 3, so once a row has been selected it is not shown.
using System.Windows.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.DataTypes.Application;

namespace PerfectIt
{
    public static class AlertHelpers
    {
        /// <summary>The number of skips at which the alert is shown, once.</summary>
        private const int ManySkips = 3;

        public static void ShowAlertWhenSkippingManyChecks(Control owner, ILoggerService logger, AppName applicationName, int countTotalSkipClicks)
        {
            if (countTotalSkipClicks != ManySkips)
            {
                return;
            }

            logger.LogInfo($"Alert shown after {countTotalSkipClicks} skipped checks");
            DialogHelper.ShowBox(owner,
                $"You have skipped {countTotalSkipClicks} checks. {applicationName} only finds what the checks you run look for.",
                applicationName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public static class AppConstants
    {
        /// <summary>The name of the bookmark that marks the current finding in the document.</summary>
        public const string BOOKMARK_NAME = "PerfectItCurrentFinding";
    }
}
