/*
 * Opens a target through the shell with Process.Start and reports the outcome as an Either: Right
 * Unit on success, Left the exception otherwise. The two overloads share the same flow and differ
 * only in how the no-browser message is shown. One shows it through DialogHelper with a Windows
 * Forms control as owner; the other uses a WPF MessageBox titled Error.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using TorvoTor.Controls.Helpers;

namespace PerfectIt.Services
{
    /// <summary>
    ///     This is a helper class to help us open the default browser for URLs.
    /// </summary>
    public static class InternetBrowserService
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(InternetBrowserService));

        /// <summary>
        ///     Browse to the target URL.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="target"></param>
        /// <param name="noBrowserMessage"></param>
        /// <returns></returns>
        public static Either<Exception, Unit> Browse(Control control, string target, string noBrowserMessage)
        {
            using (Logger.TraceMethodWithResultOnLeave(control, target, noBrowserMessage))
            {
                try
                {
                    // Process.Start hands the target to the shell, which picks the handler
                    // registered for it; the returned process is not kept.
                    System.Diagnostics.Process.Start(target);
                    return Unit.Default;
                }
                catch (Win32Exception ex)
                {
                    // Only this one error code shows the message, but every Win32Exception returns
                    // Unit, so callers see success either way.
                    if (ex.ErrorCode == -2147467259)
                    {
                        DialogHelper.ShowBox(control, noBrowserMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    return Unit.Default;
                }
                catch (Exception ex)
                {
                    // Any other exception is returned as the Left value instead of being thrown.
                    return ex;
                }
            }
        }

        /// <summary>
        ///     Browse to the target URL
        /// </summary>
        /// <param name="target"></param>
        /// <param name="noBrowserMessage"></param>
        /// <returns></returns>
        public static Either<Exception, Unit> Browse(string target, string noBrowserMessage)
        {
            using (Logger.TraceMethodWithResultOnLeave(target, noBrowserMessage))
            {
                try
                {
                    System.Diagnostics.Process.Start(target);
                    return Unit.Default;
                }
                catch (Win32Exception ex)
                {
                    if (ex.ErrorCode == -2147467259)
                    {
                        // Same rule as in the control overload, but with no owner window, a fixed
                        // title and a warning icon.
                        System.Windows.MessageBox.Show(noBrowserMessage, @"Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }

                    return Unit.Default;
                }

                catch (Exception ex)
                {
                    return ex;
                }
            }
        }
    }
}
