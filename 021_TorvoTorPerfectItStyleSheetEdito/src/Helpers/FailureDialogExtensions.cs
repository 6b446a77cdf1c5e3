// Written new: the dialog that shows a failure to the user (called by ManageStylesPresenter; not in the first commit).
using System.Windows.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class FailureDialogExtensions
    {
        /// <summary>
        /// Shows the failure's message in a message box with an error icon.
        /// </summary>
        public static void DisplayFailureMessageDialog(this Failure failure) =>
            DialogHelper.ShowBox(failure.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
