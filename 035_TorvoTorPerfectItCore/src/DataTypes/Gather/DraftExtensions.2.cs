/*
 * Runs Draft transformations over marker-specific slices, and reads or replaces the
 * DocumentMetadata item stored on a draft. ProcessDraft makes two passes over text block slices,
 * then records text joined from the text frame slices as the document text.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes.Gather
{
    public static class DraftExtensions
    {
        public static Draft ProcessDraft(this Draft draft)
        {
            // The paragraph metadata pass runs before the block type pass. The document text comes
            // from the input draft, not from the result of the two passes.
            return draft
                .FilterAndProcess<TextBlockMarker>(slice => slice.WithParagraphMetadata(slice.ParagraphMetadata()))
                .FilterAndProcess<TextBlockMarker>(slice => slice.WithTextBlockType(slice.GetBlankTextBlockType()))
                .WithDocumentText(GetDraftTextSplitByShapes(draft));
        }
        public static string GetDraftTextSplitByShapes(this Draft draft)
        {
            // Each text frame slice adds its text followed by the shape delimiter, so slices "A"
            // and "B" give "A" + d + "B" + d, ending with a delimiter. A draft with no such slices
            // gives an empty string.
            return draft.GetSlices<TextFrameMarker>()
                .Map(slice => slice.Text() + Settings.Default_ShapeDelimiter)
                .Apply(seq => string.Join(string.Empty, seq)); // Build the document out of its slices.
        }

        public static Draft ProcessAllSlices<TMarker>(this Draft draft, Func<Seq<(Option<TMarker>, ConstrainedSlice<TMarker>)>, Seq<(Option<TMarker>, ConstrainedSlice<TMarker>)>> transform) where TMarker : IMarker => ConstrainedSlice<TMarker>.ProcessAllDraftSlices(draft, transform);

        /// <summary>
        /// Split draft into slices, then filter and process those slices, doc level.
        /// </summary>
        public static Draft FilterAndProcess<TMarker>(this Draft draft, Func<ConstrainedSlice<TMarker>, ConstrainedSlice<TMarker>> transform) where TMarker : IMarker => ConstrainedSlice<TMarker>.FilterAndProcessDraft(draft, transform);
        public static Seq<ConstrainedSlice<TMarker>> GetSlices<TMarker>(this Draft draft) where TMarker : IMarker => ConstrainedSlice<TMarker>.GetSlices(draft);
        #region Common convenience methods.

        /// <summary>
        /// A draft with no metadata item reads as DocumentMetadata.Empty.
        /// </summary>
        public static DocumentMetadata DocumentMetadata(this Draft draft) => DraftOptics.metadataItem<global::TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata>().Get(draft).IfNone(global::TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata.Empty);
        public static string DocumentText(this Draft draft) => draft.DocumentMetadata().DocumentText;
        /// <summary>
        /// Replaces only DocumentText on the current metadata (or Empty) and stores the result. A
        /// null value keeps the existing text, since With treats null as unchanged.
        /// </summary>
        public static Draft WithDocumentText(this Draft draft, string value) => DraftOptics.metadataItem<global::TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata>().Set(draft, draft.DocumentMetadata().With(DocumentText: value));

        #endregion Common convenience methods.
    }
}
