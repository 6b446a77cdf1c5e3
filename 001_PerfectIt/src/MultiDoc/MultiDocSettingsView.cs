// Written new: the batch-test settings dialog the Word task pane opens (buttonMultiSettings_Click); the first commit
// does not hold it. It shows the model's test type and folder list, loads and saves them through MultiDocController.
using System;
using System.Linq;
using System.Windows.Forms;

namespace PerfectIt.MultiDoc
{
    /// <summary>
    /// The dialog changes only the model; settings are loaded through the controller when it opens
    /// and saved through it when OK is clicked.
    /// </summary>
    public class MultiDocSettingsView : Form
    {
        private readonly MultiDocSettingsModel model;
        private readonly MultiDocController controller;
        private readonly RadioButton errorRadio = new RadioButton { Text = "Error", AutoSize = true };
        private readonly RadioButton fixRadio = new RadioButton { Text = "Fix", AutoSize = true };
        private readonly RadioButton gatherRadio = new RadioButton { Text = "Gather", AutoSize = true };
        private readonly RadioButton dynamicRadio = new RadioButton { Text = "Dynamic", AutoSize = true };
        private readonly TextBox foldersTextBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public MultiDocSettingsView(MultiDocSettingsModel model, MultiDocController controller)
        {
            this.model = model;
            this.controller = controller;

            Text = "Multi-document settings";
            Width = 480;
            Height = 360;
            var types = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            types.Controls.AddRange(new Control[] { errorRadio, fixRadio, gatherRadio, dynamicRadio });
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
            // Docked controls are laid out from the last one added back to the first, so the
            // bottom buttons and the top radio row take their space before the text box fills what
            // remains.
            Controls.Add(foldersTextBox);
            Controls.Add(types);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;

            // The model must be loaded before the controls are set from it.
            controller.LoadSettings();
            // All four radios share one panel, so checking one unchecks the others; if the model
            // has several flags true, the last one set here wins (Error and Fix both true leaves
            // Fix checked).
            errorRadio.Checked = model.IsTestTypeError;
            fixRadio.Checked = model.IsTestTypeFix;
            gatherRadio.Checked = model.IsTestTypeGather;
            dynamicRadio.Checked = model.IsTestTypeDynamic;
            // Each folder takes one line of the text box.
            foldersTextBox.Lines = model.FolderList.ToArray();

            // Only OK writes back; Cancel closes the dialog and leaves both the model and the
            // saved settings unchanged.
            okButton.Click += OkButtonClick;
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            model.IsTestTypeError = errorRadio.Checked;
            model.IsTestTypeFix = fixRadio.Checked;
            model.IsTestTypeGather = gatherRadio.Checked;
            model.IsTestTypeDynamic = dynamicRadio.Checked;
            // Blank or whitespace-only lines are dropped, so an empty text box saves an empty
            // folder list.
            model.FolderList = foldersTextBox.Lines.Where(l => !string.IsNullOrWhiteSpace(l)).ToList();
            controller.SaveSettings();
        }
    }
}
