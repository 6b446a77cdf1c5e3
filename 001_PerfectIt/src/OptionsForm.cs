/*
 * Shows the user's yes/no preferences as check boxes, each one set from IUserPreferences when the
 * dialog opens. OK copies every box back into the same preferences object and calls Write to store
 * them. Cancel changes nothing, and Help opens the options help page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.PerfectIt.DataTypes.Application;
using PerfectIt.Shared.Preferences;

namespace PerfectIt
{
    // Written anew: the preferences dialog the ribbon's Preferences button opens (RibbonFunctions.ChooseOptions);
    // the first commit calls it but does not hold it. Plainest layout: a check box for each yes/no preference the
    // user sets, Help, OK and Cancel. OK writes the preferences to their file; the caller reads them back.
    public class OptionsForm : Form
    {
        /// <summary>
        /// The caller's preferences object; Save writes the box states directly into it.
        /// </summary>
        private readonly IUserPreferences preferences;
        private readonly CheckBox balloonHelp = new CheckBox { Text = "Show help balloons" };
        private readonly CheckBox revisionsModeWarning = new CheckBox { Text = "Warn when track changes is on" };
        private readonly CheckBox jumpLocation = new CheckBox { Text = "Jump to the first location of a check" };
        private readonly CheckBox jumpError = new CheckBox { Text = "Jump to the next error after a fix" };
        private readonly CheckBox fastMode = new CheckBox { Text = "Fast mode" };
        private readonly CheckBox showAutosaveNotification = new CheckBox { Text = "Show the autosave notification" };

        public OptionsForm(AppName applicationName, IUserPreferences preferences, HelpDocumentationService help)
        {
            this.preferences = preferences;
            this.Text = $"{applicationName.Value} Preferences";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(340, 250);

            // Boxes are stacked 30 pixels apart from y = 12, so the sixth box sits at y = 162 and
            // ends at 186, above the button row at y = 212.
            var boxes = new[] { balloonHelp, revisionsModeWarning, jumpLocation, jumpError, fastMode, showAutosaveNotification };
            for (var i = 0; i < boxes.Length; i++)
            {
                boxes[i].Location = new Point(12, 12 + i * 30);
                boxes[i].Size = new Size(316, 24);
            }

            // Each box starts from the current stored value, so opening the dialog and clicking OK
            // without changes writes back the same values.
            balloonHelp.Checked = preferences.BalloonHelp;
            revisionsModeWarning.Checked = preferences.RevisionsModeWarning;
            jumpLocation.Checked = preferences.JumpLocation;
            jumpError.Checked = preferences.JumpError;
            fastMode.Checked = preferences.FastMode;
            showAutosaveNotification.Checked = preferences.ShowAutosaveNotification;

            var helpButton = new Button { Location = new Point(12, 212), Size = new Size(75, 28), Text = "Help" };
            helpButton.Click += (s, e) => help.Options();
            var ok = new Button { Location = new Point(172, 212), Size = new Size(75, 28), Text = "OK", DialogResult = DialogResult.OK };
            // The Click handler runs before the OK DialogResult closes the form, so the
            // preferences are stored before the caller continues.
            ok.Click += (s, e) => Save();
            // Cancel has no handler; it only closes the dialog with DialogResult.Cancel.
            var cancel = new Button { Location = new Point(253, 212), Size = new Size(75, 28), Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(boxes);
            this.Controls.AddRange(new Control[] { helpButton, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>
        /// All six values are copied into the object first, and only then does Write store them.
        /// </summary>
        private void Save()
        {
            preferences.BalloonHelp = balloonHelp.Checked;
            preferences.RevisionsModeWarning = revisionsModeWarning.Checked;
            preferences.JumpLocation = jumpLocation.Checked;
            preferences.JumpError = jumpError.Checked;
            preferences.FastMode = fastMode.Checked;
            preferences.ShowAutosaveNotification = showAutosaveNotification.Checked;
            preferences.Write();
        }
    }
}
