using LanguageExt;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Bullets;

namespace PerfectIt.PowerPoint.Classifiers
{
    /// <summary>
    /// Tags slices that carry a numbered list marker; the marker's own content is not read, only
    /// its presence matters.
    /// </summary>
    public static class NumberedListClassifiers
    {
        /// <summary>
        /// Gets the numbered list marker of the slice, if any
        /// </summary>
        private static Option<NumberedListMarker> GetNumberedListMarker(this ConstrainedSlice<TextBlockMarker> slice) =>
            ConstrainedSlice<TextBlockMarker>.metadataItem<NumberedListMarker>().Get(slice);

        /// <summary>
        /// Every slice with the marker gets the same NumberedList block type, and any slice without
        /// it is returned as it came in.
        /// </summary>
        private static ConstrainedSlice<TextBlockMarker> NumberedListClassifier(ConstrainedSlice<TextBlockMarker> slice) =>
            slice.GetNumberedListMarker().Match(
                marker => slice.WithTextBlockType(TextBlockTypeCon.NumberedList()),
                () => slice);

        /// <summary>
        /// Marks the slices of the draft that carry the numbered list marker as numbered list text; a null draft gives an empty one
        /// </summary>
        public static Draft NumberedListClassifier(Draft draft)
        {
            // A null draft yields Draft.Empty; otherwise each slice goes through the per-slice
            // classifier above.
            return draft == null ? Draft.Empty : ConstrainedSlice<TextBlockMarker>.FilterAndProcessDraft(draft, NumberedListClassifier);
        }
    }
}
