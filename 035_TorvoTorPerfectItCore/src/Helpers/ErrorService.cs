// Written new (missing from the first commit): the error display the style sheet editor calls
// (StyleSheetEditor.OptionUpdates.cs), written from those calls.
using System.Windows.Forms;
using TorvoTor.DataTypes;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class ErrorService
    {
        /// <summary>
        /// Shows the failure's message in an error box.
        /// </summary>
        public static void Show(Failure failure)
        {
            MessageBox.Show(failure.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
