/*
 * Holds parallel two-dimensional grids of list-box text and images, and fills gaps in the
 * current-text grid from the actual-text grid. arrListBoxActualText must be set before
 * CopyActualToCurrent runs, and that method creates arrListBoxCurrentText with the same dimensions
 * if it is null.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities;
using System;
using System.Diagnostics;
using System.Drawing;

namespace PerfectIt
{
    public class MyListBoxProperties
    {
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(MyListBoxProperties));
        public string[,] arrListBoxActualText;
        public string[,] arrListBoxCurrentText;
        public string[,] arrUndoText;
        public string[,] arrOriginalRangeText;
        public Image[,] arrPictures;
        /// <summary>
        /// A cell is copied only when the actual cell passes IsNotEmpty and the current cell is
        /// null or empty, so text already in the current grid is kept. For example, an actual "a"
        /// over a current null gives "a", but a current "b" stays "b". A current grid that already
        /// exists must be at least as large as the actual grid, because the loops use the actual
        /// grid's bounds.
        /// </summary>
        public void CopyActualToCurrent()
        {
            tracer.TraceEnter("CopyActualToCurrent()");
            long _methodTimestamp = Stopwatch.GetTimestamp();
            try
            {
                if (arrListBoxCurrentText == null)
                    arrListBoxCurrentText = new string[arrListBoxActualText.GetLength(0), arrListBoxActualText.GetLength(1)];

                for (int i = 0; i <= arrListBoxActualText.GetUpperBound(0); i++)
                {
                    for (int k = 0; k <= arrListBoxActualText.GetUpperBound(1); k++)
                    {
                        if (arrListBoxActualText[i, k].IsNotEmpty() && string.IsNullOrEmpty(arrListBoxCurrentText[i, k]))
                        {
                            arrListBoxCurrentText[i, k] = arrListBoxActualText[i, k];
                        }
                    }

                }
            }
            catch (Exception ex_F6)
            {
                var _loggable = ex_F6;
                tracer.TraceLeave("CopyActualToCurrent()", null, _methodTimestamp, Stopwatch.GetTimestamp(), new [] {"$exception" }, new object[] { _loggable });
                throw;
            }
            tracer.TraceLeave("CopyActualToCurrent()", null, _methodTimestamp, Stopwatch.GetTimestamp());
        }

        public MyListBoxProperties()
        {
            tracer.TraceEnter(".ctor()");
            long _methodTimestamp = Stopwatch.GetTimestamp();
            tracer.TraceLeave(".ctor()", null, _methodTimestamp, Stopwatch.GetTimestamp());
        }

    }
}
