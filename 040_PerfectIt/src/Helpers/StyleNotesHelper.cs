/*
 * Picks the style-note text for the result currently on screen out of a two-dimensional string
 * results table, choosing the column by the check's Id. For ids 44 to 47 the row is not the
 * on-screen position itself but a row number stored in the count table. Entry and exit are traced
 * with start and end timestamps, and any exception is logged and rethrown.
 */
using System;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using PerfectIt.Properties;
using TorvoTor.PerfectIt.Core.Helpers;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.Helpers
{
    public static class StyleNotesHelper
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleNotesHelper));

        /// <summary>
        /// Rows of both arrays are results and pointInFunctionOnScreen selects the row. The result
        /// is empty when either array is null or the Id has no case. Ids 1 and 2 turn a null cell
        /// into empty, but every other case returns the cell as it is, which can be null. An index
        /// out of range throws, and the throw is logged and rethrown.
        /// </summary>
        public static string GetCheckStyleNotes(CheckType currentCheck, string[,] arrStringResults, int[,] arrCountResults, int pointInFunctionOnScreen)
        {
            string strStyleNotes;
            Log.TraceEnter("currentCheck={0},arrStringResults={1},arrCountResults={2},pointInFunctionOnScreen={3}", currentCheck, arrStringResults, arrCountResults, pointInFunctionOnScreen);
            long stopWatch = Stopwatch.GetTimestamp();
            try
            {
                // Both arrays are checked here even though most cases read only the string array,
                // because ids 44 to 47 also read the count array.
                if (arrStringResults == null || arrCountResults == null)
                {
                    strStyleNotes = string.Empty;
                }
                else
                {
                    switch (currentCheck.Id)
                    {
                        case 13:
                        case 19:
                            strStyleNotes = arrStringResults[pointInFunctionOnScreen, 5];
                            break;
                        case 9:					// copyrightsymbols
                            strStyleNotes = arrStringResults[pointInFunctionOnScreen, 4];
                            break;
                        case 42:
                        case 20:
                        case 8:
                        case 12:
                        case 39:
                            strStyleNotes = arrStringResults[pointInFunctionOnScreen, 2];
                            break;
                        case 14:				// General Style
                            strStyleNotes = arrStringResults[pointInFunctionOnScreen, 2];
                            break;
                        case 1:
                        case 2:
                            // NullToEmptyString makes sure these two ids never return null.
                            strStyleNotes = NullToEmptyString(arrStringResults[pointInFunctionOnScreen, 2]);
                            break;
                        case 3:
                        case 4:
                        case 6:
                        case 21:
                            strStyleNotes = arrStringResults[pointInFunctionOnScreen, 2];
                            break;
                        case 35:					//overusedwords
                            strStyleNotes = arrStringResults[pointInFunctionOnScreen, 3];
                            break;
                        case 44:					//similarterms
                        case 45:
                            // The count array redirects the lookup. If arrCountResults[2, 5] is 7,
                            // the note comes from arrStringResults[7, 3] and not from row 2.
                            strStyleNotes = arrStringResults[arrCountResults[pointInFunctionOnScreen, 5], 3];
                            break;
                        case 46:
                        case 47:
                            strStyleNotes = arrStringResults[arrCountResults[pointInFunctionOnScreen, 5], 3];
                            break;
                        default:
                            strStyleNotes = string.Empty;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace after the failure is logged.
                Log.TraceLeave(stopWatch, Stopwatch.GetTimestamp(), "ex={0}", ex);
                throw;
            }
            Log.TraceLeave(stopWatch, Stopwatch.GetTimestamp(), "Return strStyleNotes={0}", strStyleNotes);
            return strStyleNotes;
        }

        /// <summary>
        /// Returns e unchanged unless it is null or empty, in which case it returns string.Empty.
        /// </summary>
        private static string NullToEmptyString(string e) => string.IsNullOrEmpty(e) ? string.Empty : e;
    }
}
