/*
 * Shows message boxes and balloon tooltips from any thread by running the call on the owner
 * control's thread with Invoke, which blocks until the call returns. The DialogResult extensions
 * group the answers that callers test for.
 */
using TorvoTor.Controls.Forms;
using System.Windows.Forms;

namespace TorvoTor.Controls.Helpers
{
    public static class DialogHelper
    {
        private delegate DialogResult ShowBoxDelegate(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        private delegate void ShowBalloonDelegate(string text, IWin32Window owner, int x, int y, int duration);

        /// <summary>
        /// Off the owner's thread, the box is shown through the overload that takes the owner
        /// window. On the owner's thread, or with a null owner, it is shown without an owner.
        /// </summary>
        public static DialogResult ShowBox(Control owner, string message, string title = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            DialogResult result;
            if (owner != null && owner.InvokeRequired)
            {
                result = (DialogResult)(owner.Invoke(new DialogHelper.ShowBoxDelegate(MessageBox.Show), new object[]
                {
                    owner,
                    message,
                    title,
                    buttons,
                    icon
                }));
            }
            else
            {
                result = MessageBox.Show(message, title, buttons, icon);
            }

            return result;
        }

        /// <summary>
        /// A box with no owner (written new: the Word task pane calls it without one).
        /// </summary>
        public static DialogResult ShowBox(string message, string title, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None) =>
            ShowBox(null, message, title, buttons, icon);

        /// <summary>
        /// OK and Yes both count as consent.
        /// </summary>
        public static bool IsYesOrOK(this DialogResult result)
        {
            return result == DialogResult.OK || result == DialogResult.Yes;
        }

        public static bool IsCancel(this DialogResult result)
        {
            return result == DialogResult.Cancel;
        }

        /// <summary>
        /// A new ToolTip is made on each call, and ShowAlways lets the balloon appear even when the
        /// owner's form is not active. x and y are relative to owner, and duration is in
        /// milliseconds.
        /// </summary>
        public static void ShowBalloon(Control owner, string message, string title, int x, int y, int duration = 8000)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.ToolTipTitle = title;
            toolTip.UseFading = true;
            toolTip.UseAnimation = true;
            toolTip.IsBalloon = true;
            toolTip.ShowAlways = true;
            if (owner != null && owner.InvokeRequired)
            {
                owner.Invoke(new DialogHelper.ShowBalloonDelegate(toolTip.Show), new object[]
                {
                    message,
                    owner,
                    x,
                    y,
                    duration
                });
            }
            else
            {
                toolTip.Show(message, owner, x, y, duration);
            }
        }

        /// <summary>
        /// The balloon sits 15 pixels left of the owner's right edge and 70 above its top for 8
        /// seconds, for example at x 185 for an owner 200 wide. owner must not be null because its
        /// Width is read.
        /// </summary>
        public static void ShowBalloon(Control owner, string message, string title)
        {
            DialogHelper.ShowBalloon(owner, message, title, owner.Width - 15, -70, 8000);
        }

        public static void ShowBalloon(Control owner, string message, string title, int duration)
        {
            // Same place as the overload above, shown for duration milliseconds.
            DialogHelper.ShowBalloon(owner, message, title, owner.Width - 15, -70, duration);
        }
    }
}
