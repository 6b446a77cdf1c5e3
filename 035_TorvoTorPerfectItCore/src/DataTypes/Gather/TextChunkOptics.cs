/*
 * Reaches a chunk's abstract flag by composing the AbstractMetadata item optic with that
 * metadata's isAbstract lens.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Gather;

using TorvoTor.Optics;
using LanguageExt;
using PerfectIt.DataTypes.DraftModel;

public static class TextChunkOptics
{
    public static readonly Optional<TextChunk, bool> isAbstract = PerfectIt.DataTypes.DraftModel.TextChunkOptics.metadataItem<AbstractMetadata>().Compose(AbstractMetadata.isAbstract.ToLens());
}
