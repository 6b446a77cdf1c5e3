/*
 * Shows a detailed explanation as HTML in an embedded WebBrowser. PopulateControls either loads
 * HTML built from the explanation's contents, authority and style, or clears the page when no
 * explanation is given. UpdateDetailedExplanationTheme restyles the body of a document that has
 * already loaded, so it has an effect only once a page exists. Navigation events pass straight
 * through to callers via BrowserNavigating.
 */
using TorvoTor.Controls.Utilities;
using PerfectIt.UI.Winforms.Helpers;
using PerfectIt.UI.Winforms.Themes;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.PerfectIt.UI.Winforms.Helpers;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.UI.Winforms.Enums;

namespace TorvoTor.PerfectIt.UI.Winforms.Views
{
    public partial class DetailedExplanationPane : UserControl
    {
        public DetailedExplanationPane()
        {
            InitializeComponent();
            // Turns off the browser's own context menu and drag-and-drop onto the page.
            browserControl.IsWebBrowserContextMenuEnabled = false;
            browserControl.AllowWebBrowserDrop = false;
        }

        public event WebBrowserNavigatingEventHandler BrowserNavigating
        {
            // Handlers attach directly to the browser's Navigating event, so a caller can inspect
            // or cancel link navigation.
            add { browserControl.Navigating += value; }
            remove { browserControl.Navigating -= value; }
        }

        private Unit PopulateBrowserControl(string detailedExplanation, string authority, string rule)
        {
            // The current DPI is handed to the generator as a string.
            string html = DetailedExplanationHtmlGenerator.GenerateHtml(detailedExplanation, authority, rule, Utils.DPI.ToString());
            browserControl.DocumentText = html;
            return Unit.Default;
        }

        public void UpdateDetailedExplanationTheme()
        {
            var doc = browserControl.Document;
            // Document is null before any page exists and Body is null until it loads; in either
            // case nothing is restyled.
            if (doc?.Body != null)
            {
                // Theme-chosen colours are converted to hex for inline CSS.
                var bgColor = "background-color:#" + ColorHelper.ToHex(ColorHelper.ChooseColor(Color.White, ColorSettingType.Background)) + ";";
                var textColor = "color:#" + ColorHelper.ToHex(ColorHelper.ChooseColor(Color.Black, ColorSettingType.Text)) + ";";

                doc.Body.Style = "margin:0 0 0 0;font-size:80%;font-family:Segoe UI, Verdana, Tahoma;overflow:auto;padding: 0 3px 0 0;" + bgColor + textColor + "word-wrap: break-word;";
            }
        }

        public void ResetDetailedExplanation()
        {
            // Skips the assignment when the page is already empty.
            if (!string.IsNullOrEmpty(browserControl.DocumentText))
            {
                browserControl.DocumentText = string.Empty;
            }
        }

        public Either<Failure, Unit> PopulateControls(Option<DetailedExplanationViewModel> modelDetailedExplanation)
        {
            return modelDetailedExplanation
                .Match(
                    m =>
                    {
                        // The model's Style is passed as the generator's rule argument.
                        return PopulateBrowserControl(m.Contents, m.Authority, m.Style);
                    }, () =>
                    {
                        browserControl.DocumentText = string.Empty;
                        return Unit.Default;
                    });
        }
    }
}
