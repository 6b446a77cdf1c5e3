// Written new: string helpers the Word task pane calls on its controls' names and reports; the first commit does not hold them.
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace PerfectIt.Helpers
{
    public static class ControlTextExtensions
    {
        /// <summary>
        /// The control name without its trailing number, so "FirstAdditionalEntry3" gives
        /// "FirstAdditionalEntry"; a name with no number comes back as it is.
        /// </summary>
        public static string RemoveEnd(this string name) => name.TrimEnd("0123456789".ToCharArray());

        /// <summary>
        /// The trailing number of the control name ("3" for "FirstAdditionalEntry3"); empty when
        /// there is none.
        /// </summary>
        public static string GetEnd(this string name) =>
            new string(name.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());

        /// <summary>
        /// Pairs a report with whether copying it is to be heard.
        /// </summary>
        public static (string Text, bool ClickAudibly) ShowClickAudibly(this string text, bool clickAudibly) =>
            (text, clickAudibly);

        /// <summary>
        /// Puts the report on the clipboard, clicks when asked to, and returns the copied text.
        /// </summary>
        public static string CopyToClipboardWithAudibleClick(this (string Text, bool ClickAudibly) report)
        {
            Clipboard.SetText(report.Text);
            if (report.ClickAudibly)
            {
                SystemSounds.Asterisk.Play();
            }

            return report.Text;
        }
    }
}
