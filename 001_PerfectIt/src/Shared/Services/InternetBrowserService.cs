using LanguageExt;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using TorvoTor.Controls.Helpers;

namespace PerfectIt.Shared.Services
{
    /// <summary>
    /// Provides services for opening URLs in the default browser.
    /// </summary>
    public static class InternetBrowserService
    {
        /// <summary>
        /// Opens a URL in the default Internet browser.
        /// </summary>
        /// <param name="control">The control to center the message box on.</param>
        /// <param name="target">The URL to open.</param>
        /// <param name="noBrowserMessage">Message to show if no browser is found.</param>
        /// <returns>Either an exception if something went wrong, or Unit on success.</returns>
        public static Either<Exception, Unit> Browse(System.Windows.Forms.Control control, string target, string noBrowserMessage)
        {
            try
            {
                // The target is handed to the shell, so the default handler for its scheme or file
                // type opens it.
                Process.Start(target);
                return Unit.Default;
            }
            catch (Win32Exception ex)
            {
                // Only this error code shows the no-browser message, centred on the given control.
                // Any other Win32Exception is swallowed silently.
                if (ex.ErrorCode == -2147467259)
                {
                    // if for any reason browser not found show this error
                    DialogHelper.ShowBox(control, noBrowserMessage, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }

                // Every Win32Exception ends as Unit, so callers cannot tell it from a successful
                // open. Only other exception types come back as Left.
                return Unit.Default;
            }
            catch (Exception err)
            {
                return err;
            }
        }

        /// <summary>
        /// Opens a URL in the default Internet browser.
        /// </summary>
        /// <param name="target">The URL to open.</param>
        /// <param name="noBrowserMessage">Message to show if no browser is found.</param>
        /// <returns>Either an exception if something went wrong, or Unit on success.</returns>
        public static Either<Exception, Unit> Browse(string target, string noBrowserMessage)
        {
            try
            {
                Process.Start(target);
                return Unit.Default;
            }
            catch (Win32Exception ex)
            {
                // This variant has no owner control, so it uses a WPF message box with a fixed
                // caption instead of DialogHelper.
                if (ex.ErrorCode == -2147467259)
                {
                    // if for any reason browser not found show this error
                    System.Windows.MessageBox.Show(noBrowserMessage, "No Browser Found", MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                // As in the overload above, any Win32Exception is reported to the caller as
                // success.
                return Unit.Default;
            }
            catch (Exception err)
            {
                return err;
            }
        }
    }
}
