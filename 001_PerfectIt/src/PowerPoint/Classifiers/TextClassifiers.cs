using System;
using System.Diagnostics;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.Classifiers
{
    /// <summary>
    /// Classifiers to turn Paragraphs into specific TextBlockTypes
    /// </summary>
    public static partial class TextClassifiers
    {
        /// <summary>
        /// Determines the paragraph type from the paragraph text alone
        /// </summary>
        /// <param name="text">The paragraph text</param>
        /// <returns>A normal paragraph type when the text is not blank, otherwise an unknown type</returns>
        private static TextBlockType ParagraphTypeFromText(this string text) =>
            text.Trim().Length > 0
                ? TextBlockTypeCon.NormalParagraph()
                : TextBlockTypeCon.Unknown();

        /// <summary>
        /// Sets a slice's paragraph type from its text alone
        /// </summary>
        private static ConstrainedSlice<TextBlockMarker> TextClassifier(ConstrainedSlice<TextBlockMarker> slice) =>
            slice.WithTextBlockType(slice.Text().ParagraphTypeFromText());

        /// <summary>
        /// A classifier to determine the paragraph type from the paragraph text alone
        /// </summary>
        /// <param name="draft">The draft to update</param>
        /// <returns>A Draft</returns>
        public static Draft TextClassifier(Draft draft)
        {
            // Trace
            _log.TraceEnter(
                nameof(TextClassifier) + "(Draft)",
                null,
                new[] { nameof(draft) },
                new object[] { draft });
            // The start timestamp is taken after TraceEnter so the logged duration covers only the
            // classification, not the entry trace itself.
            var startTime = Stopwatch.GetTimestamp();

            Draft result;
            try
            {
                // A null draft yields Draft.Empty rather than throwing, so a missing draft simply
                // classifies to nothing.
                result = draft == null
                    ? Draft.Empty
                    : ConstrainedSlice<TextBlockMarker>.FilterAndProcessDraft(draft, TextClassifier);
            }
            catch (Exception exception)
            {
                // The failure is traced with the same start time before rethrowing, so every
                // TraceEnter has a matching TraceLeave.
                _log.TraceLeave(
                    nameof(TextClassifier) + "(Draft)",
                    null,
                    startTime,
                    Stopwatch.GetTimestamp(),
                    new[] { "$exception" },
                    new object[] { exception });

                // A bare throw keeps the original stack trace for callers.
                throw;
            }

            // The success leave uses a null name to record the return value.
            _log.TraceLeave(
                nameof(TextClassifier) + "(Draft)",
                null,
                startTime,
                Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });

            return result;
        }

        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof(TextClassifiers));
    }
}
