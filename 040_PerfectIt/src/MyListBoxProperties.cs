/*
 * Holds parallel two-dimensional grids of text and images, and fills empty cells of the
 * current-text grid from the actual-text grid. The constructor and CopyActualToCurrent both wrap
 * their bodies in enter and leave trace calls that time the call with Stopwatch timestamps. On
 * failure they pass the exception to the leave trace and rethrow it. Callers must assign
 * arrListBoxActualText before calling CopyActualToCurrent.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt {
	public class MyListBoxProperties {
		public string[,] arrListBoxActualText;
		public string[,] arrListBoxCurrentText;
		public string[,] arrUndoText;
		public string[,] arrOriginalRangeText;
		public Image[,] arrPictures;

		public MyListBoxProperties() {
			traceLog.TraceEnter(ResourceStrings.GetString(384350883), null, null, null);
			var stopwatch = Stopwatch.GetTimestamp();

			try {
			} catch (Exception e) {
				traceLog.TraceLeave(ResourceStrings.GetString(384350883), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { e });
				throw;
			}

			traceLog.TraceLeave(ResourceStrings.GetString(384350883), null, stopwatch, Stopwatch.GetTimestamp(), null, null);
		}

		private static LoggerAdapter traceLog = LogManagerAdapter.GetLogger(typeof(MyListBoxProperties));

		public void CopyActualToCurrent() {
			traceLog.TraceEnter(ResourceStrings.GetString(384355672), null, null, null);
			var stopwatch = Stopwatch.GetTimestamp();

			try {
				// The current grid is created only when null, sized from the actual grid's upper
				// bounds, so a 3x2 actual grid gives a 3x2 current grid. An existing grid with
				// smaller bounds makes the indexing below throw.
				if (arrListBoxCurrentText == null) arrListBoxCurrentText = new string[arrListBoxActualText.GetUpperBound(0) + 1, arrListBoxActualText.GetUpperBound(1) + 1];
				for (var i = 0; i <= arrListBoxActualText.GetUpperBound(0); i++) {
					for (var i2 = 0; i2 <= arrListBoxActualText.GetUpperBound(1); i2++) {
						// A cell is copied only when its actual text is non-empty and its current
						// text is null or empty, so text already in the current grid is kept. For
						// example, actual "a" with current "" becomes "a", but actual "a" with
						// current "b" stays "b".
						if (!string.IsNullOrEmpty(arrListBoxActualText[i, i2])) {
							if (string.IsNullOrEmpty(arrListBoxCurrentText[i, i2])) arrListBoxCurrentText[i, i2] = string.Copy(arrListBoxActualText[i, i2]);
						}
					}
				}
			} catch (Exception e) {
				traceLog.TraceLeave(ResourceStrings.GetString(384355672), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { e });
				throw;
			}

			traceLog.TraceLeave(ResourceStrings.GetString(384355672), null, stopwatch, Stopwatch.GetTimestamp(), null, null);
		}
	}
}
