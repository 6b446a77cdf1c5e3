using LanguageExt;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;

namespace PerfectIt.PowerPoint.Classifiers
{
    /// <summary>
    /// Tags slices carrying a number-in-table marker as number cells of a table; only the marker's
    /// presence matters.
    /// </summary>
    public static class NumberInTableClassifiers
    {
        /// <summary>
        /// Gets the number-in-table marker of the slice, if any
        /// </summary>
        private static Option<NumberInTableMarker> GetNumberInTableMarker(this ConstrainedSlice<TextBlockMarker> slice) =>
            ConstrainedSlice<TextBlockMarker>.metadataItem<NumberInTableMarker>().Get(slice);

        /// <summary>
        /// The block type set here is a table with a Number cell type, and a slice without the
        /// marker comes back untouched.
        /// </summary>
        private static ConstrainedSlice<TextBlockMarker> NumberInTableClassifier(ConstrainedSlice<TextBlockMarker> slice) =>
            slice.GetNumberInTableMarker().Match(
                marker => slice.WithTextBlockType(TextBlockTypeCon.Table(TableCellTypeCon.Number())),
                () => slice);

        /// <summary>
        /// Marks the slices of the draft that carry the number-in-table marker as number table cells; a null draft gives an empty one
        /// </summary>
        public static Draft NumberInTableClassifier(Draft draft)
        {
            // A null draft yields Draft.Empty rather than being passed on.
            return draft == null ? Draft.Empty : ConstrainedSlice<TextBlockMarker>.FilterAndProcessDraft(draft, NumberInTableClassifier);
        }
    }
}
