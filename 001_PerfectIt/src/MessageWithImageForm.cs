using System;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;

namespace PerfectIt
{
    // Written anew: the message box with a style's image that the activation asks "Is This Your Old Key?" with
    // (ActivationHelper); the first commit has its view model (MessageWithImageFormViewModel) but not the form.
    // Plainest layout: the image, the message, the action, and the Yes and No buttons.
    public class MessageWithImageForm : Form
    {
        /// <summary>
        /// Yes answers DialogResult.Yes, No answers DialogResult.No.
        /// </summary>
        public MessageWithImageForm(MessageWithImageFormViewModel viewModel)
        {
            this.Text = viewModel.Title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(420, 220);

            var image = new PictureBox { Location = new Point(12, 12), Size = new Size(96, 128), SizeMode = PictureBoxSizeMode.Zoom };
            viewModel.StyleImage.IfSome(bitmap => image.Image = bitmap);
            var message = new Label { Location = new Point(120, 12), Size = new Size(288, 90), Text = viewModel.Message };
            var action = new Label { Location = new Point(120, 108), Size = new Size(288, 60), Text = viewModel.Action };
            var yes = new Button { Location = new Point(232, 180), Size = new Size(85, 28), Text = viewModel.YesText, DialogResult = DialogResult.Yes };
            var no = new Button { Location = new Point(323, 180), Size = new Size(85, 28), Text = viewModel.NoText, DialogResult = DialogResult.No };
            this.Controls.AddRange(new Control[] { image, message, action, yes, no });
            this.AcceptButton = yes;
            this.CancelButton = no;
        }
    }
}
