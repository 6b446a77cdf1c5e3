using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Classifiers
{
    /// <summary>
    /// Classifiers to preserve row numbers
    /// </summary>
    public static class RowNumberClassifiers
    {
        /// <summary>
        /// Reads the RowNumber metadata item on the slice; None when the slice carries no row
        /// number.
        /// </summary>
        private static Option<RowNumber> GetRowNumber(this ConstrainedSlice<TextBlockMarker> slice) =>
            ConstrainedSlice<TextBlockMarker>.metadataItem<RowNumber>().Get(slice);

        /// <summary>
        /// Classifier to preserve the row number of a slice
        /// </summary>
        /// <param name="slice">The slice to check for a row number</param>
        /// <returns>A possibly updated slice with its row number marker on it</returns>
        private static ConstrainedSlice<TextBlockMarker> RowNumberClassifier(
            ConstrainedSlice<TextBlockMarker> slice) => 
            slice.GetRowNumber()
                .Match(
                    marker => slice.WithRowNumber(marker),
                    () => slice);

        /// <summary>
        /// A classifier to preserve row numbers
        /// </summary>
        /// <param name="draft">The draft to update</param>
        /// <returns>A new draft with row number markers</returns>
        public static Draft RowNumberClassifier(Draft draft)
        {
            // Trace
            _log.TraceEnter(
                nameof(RowNumberClassifier) + "(Draft)",
                null,
                new[] { nameof(draft) },
                new object[] { draft });
            // Timed from after the entry trace so only the classification is measured.
            var startTime = Stopwatch.GetTimestamp();

            Draft result;
            try
            {
                // A null draft maps to Draft.Empty; otherwise each slice is passed through the
                // slice overload of RowNumberClassifier.
                result = draft == null
                    ? Draft.Empty
                    : ConstrainedSlice<TextBlockMarker>.FilterAndProcessDraft(draft, RowNumberClassifier);
            }
            catch (Exception exception)
            {
                // Trace the exception with the elapsed time so the enter and leave records stay
                // paired even on failure.
                _log.TraceLeave(
                    nameof(RowNumberClassifier) + "(Draft)",
                    null,
                    startTime,
                    Stopwatch.GetTimestamp(),
                    new[] { "$exception" },
                    new object[] { exception });

                // Rethrown unchanged so the caller sees the original exception and stack.
                throw;
            }

            // A successful result is traced under a null name as the return value.
            _log.TraceLeave(
                nameof(RowNumberClassifier) + "(Draft)",
                null,
                startTime,
                Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });

            return result;
        }

        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof(RowNumberClassifiers));
    }
}
