using LanguageExt;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes.DraftModel;

namespace PerfectIt.PowerPoint.Classifiers
{
    /// <summary>
    /// Maps a slice's punctuation code metadata onto the slice; slices without it pass through
    /// unchanged.
    /// </summary>
    public static class PunctuationCodeClassifiers
    {
        /// <summary>
        /// Gets the punctuation code metadata of the slice, if any
        /// </summary>
        private static Option<PunctuationCode> GetPunctuationCode(this ConstrainedSlice<TextBlockMarker> slice) =>
            ConstrainedSlice<TextBlockMarker>.metadataItem<PunctuationCode>().Get(slice);

        /// <summary>
        /// The cast reads the value known to be present in the Some branch, so it is never reached
        /// on None.
        /// </summary>
        private static ConstrainedSlice<TextBlockMarker> PunctuationCodeClassifier(ConstrainedSlice<TextBlockMarker> slice) =>
            slice.GetPunctuationCode().Match(
                marker => slice.WithPunctuationCode((PunctuationCode)slice.GetPunctuationCode()),
                () => slice);

        /// <summary>
        /// Applies the punctuation code metadata to the slices of the draft; a null draft gives an empty one
        /// </summary>
        public static Draft PunctuationCodeClassifier(Draft draft)
        {
            // A null draft yields Draft.Empty instead of reaching FilterAndProcessDraft.
            return draft == null ? Draft.Empty : ConstrainedSlice<TextBlockMarker>.FilterAndProcessDraft(draft, PunctuationCodeClassifier);
        }
    }
}
