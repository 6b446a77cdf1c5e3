using TorvoTor.Optics;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// Optics for Draft
    /// </summary>
    public static class DraftOptics
    {
        /// <summary>
        /// Item in metadata of the draft
        /// </summary>
        public static Optional<Draft, T> metadataItem<T>() => Draft.metadata.ToLens().Compose(Metadata.item<T>());

        /// <summary>
        /// Items in the metadata of the TextChunks within a Draft
        /// </summary>
        public static Traversal<Draft, T> textChunkMetadataItems<T>() =>
            Draft.textChunks.ToLens().Compose(Lst.traverse<TextChunk>()).Compose(TextChunkOptics.metadataItem<T>());
    }
}
