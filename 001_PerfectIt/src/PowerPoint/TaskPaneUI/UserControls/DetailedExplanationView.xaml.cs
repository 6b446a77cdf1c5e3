/*
 * Shows a detailed explanation as HTML in a WebView2 control hosted in a ReactiveUI user control.
 * While the view is active, each value of the view model's DetailedExplanation goes through
 * NavigateToContent. That method creates the WebView2 environment on first use, adapts the CSS to
 * the colour theme, builds the HTML and loads it as a string. Other subscriptions hide the status
 * bar once initialization succeeds and send user-clicked links to the default browser. All
 * subscriptions are disposed together when the view deactivates.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.UI.Winforms.Helpers;
using Microsoft.Web.WebView2.Core;
using PerfectIt.UI.WPF.Helpers;
using ReactiveUI;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    /// <summary>
    /// Interaction logic for DetailedExplanationView.xaml
    /// </summary>
    public partial class DetailedExplanationView : ReactiveUI.ReactiveUserControl<PerfectIt.PowerPoint.ViewModels.DetailedExplanationViewModel>
    {
        // Create a valid CoreWebView2Environment using LOCALAPPDATA
        private static string CacheFolderPath => System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

        public DetailedExplanationView()
        {
            InitializeComponent();

            this.WhenActivated(d =>
            {
                // SelectMany awaits each async navigation and flattens its result into the stream;
                // the empty Subscribe is what starts the pipeline.
                this.WhenAnyValue(x => x.ViewModel.DetailedExplanation)
                    .SelectMany(NavigateToContent)
                    .Subscribe()
                    .DisposeWith(d);

                Observable.FromEventPattern<CoreWebView2InitializationCompletedEventArgs>(MainWebView, "CoreWebView2InitializationCompleted")
                    .Subscribe(s =>
                    {
                        // The status bar is changed only when initialization succeeded and
                        // CoreWebView2 is non-null, since its Settings are reachable only through
                        // that object.
                        if (s.EventArgs.IsSuccess)
                        {
                            if (MainWebView.CoreWebView2 != null)
                            {
                                MainWebView.CoreWebView2.Settings.IsStatusBarEnabled = false;
                            }
                        }
                    })
                    .DisposeWith(d);


                // To invoke the default browser on a user initiated navigation (links -> coming from mouse, not from code).
                Observable.FromEventPattern<CoreWebView2NavigationStartingEventArgs>(MainWebView, "NavigationStarting")
                    .Where(pattern => pattern.EventArgs.IsUserInitiated)
                    .Subscribe(pattern =>
                    {
                        // Open link using default browser
                        using (var process = Process.Start(pattern.EventArgs.Uri))
                        {
                            // cancel opening using WebViewer itself
                            pattern.EventArgs.Cancel = true;
                        }
                    })
                    .DisposeWith(d);
            });
        }

        private async Task<ParsedDetailedExplanation> NavigateToContent(ParsedDetailedExplanation explanation)
        {
            // An environment is created only while the control has no CoreWebView2, with user data
            // under LocalApplicationData rather than beside the add-in.
            if (MainWebView.CoreWebView2 == null)
            {
                // A null browser folder lets WebView2 use the installed runtime, while
                // CacheFolderPath becomes the user data folder.
                var webView2Environment = await Microsoft.Web.WebView2.Core.CoreWebView2Environment.CreateAsync(null, CacheFolderPath);
                await MainWebView.EnsureCoreWebView2Async(webView2Environment);
            }
            // The theme's background and foreground brushes are merged into the CSS so the page
            // matches the pane's colours.
            var cssStyle = explanation.CssStyle.UpdateCssForTheme(
                ColorThemeHelper.GetColorBrush("CMOSBackgroundBrush"),
                ColorThemeHelper.GetColorBrush("CMOSForegroundBrush"));
            var htmlContent = SetDetailedExplanation(explanation.Content, explanation.Authority, cssStyle);
            MainWebView.NavigateToString(htmlContent);

            // The same explanation is returned so SelectMany has a value to emit; the empty
            // Subscribe ignores it.
            return explanation;
        }

        private string SetDetailedExplanation(string content, string authority, string cssStyle = null)
        {
            // The fixed "powerpoint" argument tells the shared generator which host it is building
            // HTML for.
            return DetailedExplanationHtmlGenerator.GenerateHtml(content, authority, cssStyle, "powerpoint");
        }
    }
}
