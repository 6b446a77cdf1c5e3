using System;
using System.Windows.Forms;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Helpers;
using PerfectIt.Properties;

namespace PerfectIt.PowerPoint.Interactions
{
    /// <summary>
    /// Abstracts access to input box on a custom server dialog
    /// </summary>
    static class InputBoxInteractions
    {
        /// <summary>
        /// Input box
        /// </summary>
        public static Func<string, string> InputBox => inputBox;

        /// <summary>
        /// Field for InputBox
        /// </summary>
        private static Func<string, string> inputBox = prompt =>
        {
            // The using block disposes the dialog, because Windows Forms does not dispose forms
            // shown with ShowDialog when they close.
            using (var dlgInputBox = new TorvoTor.Controls.Forms.InputBox(StringResource.enter_definition, prompt))
            {
                dlgInputBox.StartPosition = FormStartPosition.CenterParent;
                // Any result other than Yes or OK returns string.Empty, not null, so a cancelled
                // dialog reads the same as an empty entry.
                return dlgInputBox.ShowDialog().IsYesOrOK() ? dlgInputBox.TextInputted : string.Empty;
            }
        };
    }
}
