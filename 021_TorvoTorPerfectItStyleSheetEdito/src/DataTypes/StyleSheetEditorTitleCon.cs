/*
 * Builds editor titles from a style id, using either an application title kept in static state or
 * one passed in. SetupApplicationTitle stores the title, and the one-argument DefaultTitle and
 * AutosavedTitle read it when they run. It must therefore be called first, or those overloads pass
 * null. The two-argument overloads ignore the stored title. Each method traces entry with its
 * arguments, exit with its result, and any exception before rethrowing it.
 */
using System;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    using static LanguageExt.Prelude;

    public static class StyleSheetEditorTitleCon
    {
        /// <summary>
        /// Process-wide title shared by the one-argument factories; it is a plain static field with
        /// no locking, so the last SetupApplicationTitle call applies to every later title.
        /// </summary>
        private static string applicationTitle;

        /// <summary>
        /// Returns unit so the call can be composed in LanguageExt expressions. Calling it again
        /// replaces the stored title, but titles already built keep the string they were given.
        /// </summary>
        public static LanguageExt.Unit SetupApplicationTitle(string title)
        {
            Logger.TraceEnter(nameofThisMethod(new { title }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                applicationTitle = title;

                var result = unit;

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        /// <summary>
        /// Uses the stored title as it is at call time, or null if SetupApplicationTitle has not
        /// run.
        /// </summary>
        public static StyleSheetEditorTitle DefaultTitle(StyleId styleId)
        {
            Logger.TraceEnter(nameofThisMethod(new { styleId }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var result = new DefaultTitle(applicationTitle, styleId);

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        /// <summary>
        /// Works like DefaultTitle(StyleId) but builds the autosaved variant.
        /// </summary>
        public static StyleSheetEditorTitle AutosavedTitle(StyleId styleId)
        {
            Logger.TraceEnter(nameofThisMethod(new { styleId }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var result = new AutosavedTitle(applicationTitle, styleId);

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        /// <summary>
        /// The applicationTitle parameter hides the static field, so this overload never reads or
        /// changes the stored title.
        /// </summary>
        public static StyleSheetEditorTitle DefaultTitle(string applicationTitle, StyleId styleId)
        {
            Logger.TraceEnter(nameofThisMethod(new { applicationTitle, styleId }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var result = new DefaultTitle(applicationTitle, styleId);

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        /// <summary>
        /// Autosaved counterpart of the two-argument DefaultTitle; it also ignores the stored
        /// title.
        /// </summary>
        public static StyleSheetEditorTitle AutosavedTitle(string applicationTitle, StyleId styleId)
        {
            Logger.TraceEnter(nameofThisMethod(new { applicationTitle, styleId }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var result = new AutosavedTitle(applicationTitle, styleId);

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }


        /// <summary>
        /// Although this field is declared last, static initialisers run before any method body, so
        /// every method sees it already set.
        /// </summary>
        private readonly static LoggerAdapter Logger =
#pragma warning disable CS0436 // Type conflicts with imported type
#pragma warning disable CS0436 // Type conflicts with imported type
            LogManagerAdapter.GetLogger(typeof(StyleSheetEditorTitleCon));
#pragma warning restore CS0436 // Type conflicts with imported type
#pragma warning restore CS0436 // Type conflicts with imported type
    }
}
