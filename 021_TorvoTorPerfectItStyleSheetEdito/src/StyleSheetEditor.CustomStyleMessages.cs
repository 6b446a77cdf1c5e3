/*
 * Shows balloon notices on the style sheet editor form that name the current style, and
 * repopulates the editor's screens from CurrentStyle.
 */
using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Resources;
using System.Windows.Forms;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        private void ShowCustomStyleCreatedMessage()
        {
            // The style name fills the resource text's placeholder; 8000 is passed as the
            // balloon's last argument, as in the other notice.
            DialogHelper.ShowBalloon(this, TextResource.CustomStyleCreatedText.Format(CurrentStyle.Name),
                                            TextResource.NewCustomStyleTitle, 8000);
        }

        private void ShowExistingCustomStyleMessage()
        {
            DialogHelper.ShowBalloon(this, TextResource.ExistingCustomStyleText.Format(CurrentStyle.Name),
                                            TextResource.ExistingCustomStyleTitle, 8000);
        }

        private void ReloadCurrentStyle() => PopulateScreens(CurrentStyle, string.Empty);

        /// <summary>
        /// Makes exactly the same call as ReloadCurrentStyle.
        /// </summary>
        private void RefreshCurrentStyle() => PopulateScreens(CurrentStyle, string.Empty);
    }
}
