// Written new: the dialog ManageStyles opens for a new style (not in the first commit). The user
// picks the parent style and types the new style's name; choosing a parent suggests a name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Dialogs
{
    public class NewStyleDialog : Form
    {
        private readonly ComboBox parentCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly TextBox nameTextBox = new TextBox { Dock = DockStyle.Top };
        private readonly List<StyleId> styles;

        public string TextInputted => nameTextBox.Text;

        public NewStyleDialog(List<StyleId> styles, StyleId selectedStyle, string title, string text, Func<StyleId, StyleId> suggestName)
        {
            this.styles = styles;
            Text = title;
            nameTextBox.Text = text;
            parentCombo.Items.AddRange(styles.Select(m => (object)m.Name).ToArray());
            parentCombo.SelectedIndexChanged += (s, e) => nameTextBox.Text = suggestName(GetSelectedItem()).Name;
            parentCombo.SelectedIndex = styles.IndexOf(selectedStyle);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.AddRange(new Control[] { nameTextBox, new Label { Text = "Name", Dock = DockStyle.Top }, parentCombo, new Label { Text = "Based on", Dock = DockStyle.Top }, buttons });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
        }

        /// <summary>
        /// The chosen parent style; StyleId.Empty when none is chosen.
        /// </summary>
        public StyleId GetSelectedItem() =>
            parentCombo.SelectedIndex < 0 ? StyleId.Empty : styles[parentCombo.SelectedIndex];
    }
}
