using System;
using System.Reactive;
using System.Windows;
using TorvoTor.Logging;
using PerfectIt.Shared.Services;

namespace PerfectIt.PowerPoint.Helpers.UI
{
    /// <summary>
    /// Provides a method to navigate to a URI.
    /// </summary>
    internal static class InternetBrowserHelper
    {
        /// <summary>
        /// Navigate to the provided URI.
        /// </summary>
        /// <param name="target">A URI to navigate to.</param>
        /// <param name="loggerService">The logger service to be used, if any.</param>
        /// <returns>A unit value. If unsuccessful, this method displays a message box with the underlying error.</returns>
        public static Unit NavigateTo(Uri target, ILoggerService loggerService = null) => NavigateTo(target.ToString(), loggerService);

        /// <summary>
        /// Navigate to the provided URI.
        /// </summary>
        /// <param name="url">A URI to navigate to.</param>
        /// <param name="loggerService">The logger service to be used, if any.</param>
        /// <returns>A unit value. If unsuccessful, this method displays a message box with the underlying error.</returns>
        public static Unit NavigateTo(string url, ILoggerService loggerService = null)
        {
            // Browse returns an Either whose Left carries the failure; the fixed text is passed to
            // it and the handler shows the error's own message instead.
            InternetBrowserService.Browse(url, "PerfectIt could not open the browser.")
                // nb: It is critical that we would like the user to know is the /error/, not something generic like 'PerfectIt could not open the browser.'
                .IfLeft(
                    err =>
                    {
                        // The logger is optional, so a missing one only skips logging; the message
                        // box is still shown.
                        loggerService?.LogWarning(err);
                        MessageBox.Show(err.Message);
                        return LanguageExt.Unit.Default;
                    }
                );

            // Unit comes back either way, so callers cannot tell success from failure; failures
            // are only logged and shown.
            return Unit.Default;
        }
    }
}
