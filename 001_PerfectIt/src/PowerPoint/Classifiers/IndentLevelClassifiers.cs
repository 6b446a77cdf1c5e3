using LanguageExt;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes.DraftModel;

namespace PerfectIt.PowerPoint.Classifiers
{
    /// <summary>
    /// Each classifier here maps a slice's indent level metadata onto the slice itself; slices
    /// without that metadata pass through unchanged.
    /// </summary>
    public static class IndentLevelClassifiers
    {
        /// <summary>
        /// Gets the indent level metadata of the slice, if any
        /// </summary>
        private static Option<IndentLevel> GetIndentLevel(this ConstrainedSlice<TextBlockMarker> slice) =>
            ConstrainedSlice<TextBlockMarker>.metadataItem<IndentLevel>().Get(slice);

        /// <summary>
        /// The cast on the Option reads the value already known to be present in the Some branch,
        /// so it is never taken on None.
        /// </summary>
        private static ConstrainedSlice<TextBlockMarker> IndentLevelClassifier(ConstrainedSlice<TextBlockMarker> slice) =>
            slice.GetIndentLevel().Match(
                marker => slice.WithIndentLevel((IndentLevel)slice.GetIndentLevel()),
                () => slice);

        /// <summary>
        /// Applies the indent level metadata to the slices of the draft; a null draft gives an empty one
        /// </summary>
        public static Draft IndentLevelClassifier(Draft draft)
        {
            // A null draft short-circuits to Draft.Empty instead of reaching
            // FilterAndProcessDraft.
            return draft == null ? Draft.Empty : ConstrainedSlice<TextBlockMarker>.FilterAndProcessDraft(draft, IndentLevelClassifier);
        }
    }
}
