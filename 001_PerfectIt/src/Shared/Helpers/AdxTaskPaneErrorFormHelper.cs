/*
 * Shows an error form for a task-pane failure, then runs one of three caller-supplied callbacks
 * depending on the button the user chose. The two public overloads differ only in what the form
 * reports: plain log text, or an exception together with its sender. Both pass their arguments to
 * ExceptionHelpers.ShowErrorForm and hand the resulting ExceptionFormResult to the private
 * dispatcher. Exactly one callback runs per call, and only after the form has returned.
 */
using System;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using PerfectIt.MultiDoc;
using PerfectIt.Shared.ExceptionHandling;
using PerfectIt.Shared.Hosts;

namespace PerfectIt.Shared.Helpers
{
    internal static class AdxTaskPaneErrorFormHelper
    {
        public static Unit ShowErrorFormAndContinue(
            ILoggerService loggerService,
            HostApp hostApp,
            Func<Unit> enableTaskpane,
            Func<Unit> continueAfterException,
            Func<Unit> closeTaskpane,
            string documentTesting,
            StyleId currentStyle,
            CheckType currentCheck,
            bool selectionSearch,
            string logText,
            bool showContinue,
            MultiDocWriterCollection multiDoc = null)
        {
            // The optional multiDoc is passed straight through, so a null collection reaches
            // ShowErrorForm unchanged.
            var result = ExceptionHelpers.ShowErrorForm(loggerService, multiDoc, hostApp, documentTesting, currentStyle, currentCheck, selectionSearch, logText, showContinue);

            return ShowErrorFormAndContinue(enableTaskpane, continueAfterException, closeTaskpane, result);
        }

        public static Unit ShowErrorFormAndContinue(
            ILoggerService loggerService,
            HostApp hostApp,
            Func<Unit> enableTaskpane,
            Func<Unit> continueAfterException,
            Func<Unit> closeTaskpane,
            string documentTesting,
            StyleId currentStyle,
            CheckType currentCheck,
            bool selectionSearch,
            Exception exception,
            object sender,
            bool showContinue,
            MultiDocWriterCollection multiDoc = null)
        {
            var result = ExceptionHelpers.ShowErrorForm(loggerService, multiDoc, hostApp, documentTesting, currentStyle, currentCheck, selectionSearch, exception, sender, showContinue);

            return ShowErrorFormAndContinue(enableTaskpane, continueAfterException, closeTaskpane, result);
        }

        private static Unit ShowErrorFormAndContinue(
            Func<Unit> enableTaskpane,
            Func<Unit> continueAfterException,
            Func<Unit> closeTaskpane,
            ExceptionFormResult result)
        {
            // Abort re-enables the pane rather than closing it. Continue resumes the interrupted
            // work. Any other result, including enum values not listed here, falls to the default
            // branch and closes the pane.
            switch (result)
            {
                case ExceptionFormResult.Abort:
                    enableTaskpane();
                    break;
                case ExceptionFormResult.Continue:
                    continueAfterException();
                    break;
                default:
                    closeTaskpane();
                    break;
            }

            // The callbacks' Unit results are discarded, and Unit.Default is returned so callers
            // can use this in expression-style LanguageExt code.
            return Unit.Default;
        }
    }
}
