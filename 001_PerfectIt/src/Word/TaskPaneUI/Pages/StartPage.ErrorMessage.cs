// Written new: members of the start page that the Word task pane calls and the first commit
// does not hold.
using System.Windows.Forms;

namespace PerfectIt.Word.TaskPaneUI.Pages
{
    public partial class StartPage
    {
        /// <summary>
        /// The style search box; the pane clears it when the style list cannot be read.
        /// </summary>
        internal TextBox txtRegex;

        private Label labelError;

        /// <summary>
        /// Shows why the first check could not run; an empty message hides the label.
        /// </summary>
        internal void ChangeErrorMessage(string message)
        {
            labelError.Text = message;
            labelError.Visible = !string.IsNullOrEmpty(message);
        }

        private void InitializeMissingComponent()
        {
            txtRegex = new TextBox { Name = nameof(txtRegex), Dock = DockStyle.Top, Visible = false };
            labelError = new Label { Name = nameof(labelError), Dock = DockStyle.Bottom, AutoSize = false, Visible = false };
            Controls.Add(txtRegex);
            Controls.Add(labelError);
        }
    }
}
