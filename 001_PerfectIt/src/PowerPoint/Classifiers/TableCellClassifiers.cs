using System;
using System.Diagnostics;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Classifiers
{
    /// <summary>
    /// Classifiers to turn table cell paragraphs into table TextBlockTypes
    /// </summary>
    public static class TableCellClassifiers
    {

        #region TableCellMarker

        /// <summary>
        /// Classifier to check the type of the table cell
        /// </summary>
        /// <param name="slice">The slice to check for table cell markers</param>
        /// <returns>A possibly updated slice with a table cell TextBlockType set</returns>
        private static ConstrainedSlice<TextBlockMarker> TableCellClassifier(
            ConstrainedSlice<TextBlockMarker> slice)
            =>
            slice.GetTableCellMarker()
                .Match(
                    marker => GetTableTextBlockType(slice),
                    () => slice);

        #endregion

        #region Functionality

        /// <summary>
        /// Reads the TableCellMarker metadata item; None means the slice is not inside a table
        /// cell, and TableCellClassifier then returns the slice unchanged.
        /// </summary>
        private static Option<TableCellMarker> GetTableCellMarker(this ConstrainedSlice<TextBlockMarker> slice) =>
            ConstrainedSlice<TextBlockMarker>.metadataItem<TableCellMarker>().Get(slice);

        /// <summary>
        /// Classifier to mark the table cell as "blank" or "data" depending on whether its text is empty
        /// </summary>
        /// <param name="slice">The slice to check</param>
        /// <returns>A copy of the modified slice</returns>
        private static ConstrainedSlice<TextBlockMarker> GetTableTextBlockType(
            ConstrainedSlice<TextBlockMarker> slice) =>
            slice.Chunks.Text().Trim().Length > 0
                ? slice.WithTextBlockType(TextBlockTypeCon.Table(TableCellTypeCon.Data()))
                : slice.WithTextBlockType(TextBlockTypeCon.Table(TableCellTypeCon.Blank()));

        #endregion

        /// <summary>
        /// A classifier to check the type of a table cell
        /// </summary>
        /// <param name="draft">The draft to update</param>
        /// <returns>A new draft with table cell types</returns>
        public static Draft TableCellClassifier(Draft draft)
        {
            // Trace
            _log.TraceEnter(
                nameof(TableCellClassifier) + "(Draft)",
                null,
                new[] { nameof(draft) },
                new object[] { draft });
            // Timed from after the entry trace so only the classification is measured.
            var startTime = Stopwatch.GetTimestamp();

            Draft result;
            try
            {
                // A null draft yields Draft.Empty; otherwise only slices that carry a table cell
                // marker are given a Data or Blank type.
                result = draft == null
                    ? Draft.Empty
                    : ConstrainedSlice<TextBlockMarker>.FilterAndProcessDraft(draft, TableCellClassifier);
            }
            catch (Exception exception)
            {
                // The failure is traced with its elapsed time before rethrowing, keeping every
                // enter paired with a leave.
                _log.TraceLeave(
                    nameof(TableCellClassifier) + "(Draft)",
                    null,
                    startTime,
                    Stopwatch.GetTimestamp(),
                    new[] { "$exception" },
                    new object[] { exception });

                // Bare throw keeps the original stack trace.
                throw;
            }

            // The returned draft is traced under a null name as the result.
            _log.TraceLeave(
                nameof(TableCellClassifier) + "(Draft)",
                null,
                startTime,
                Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });

            return result;
        }

        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof(TableCellClassifiers));
    }
}
