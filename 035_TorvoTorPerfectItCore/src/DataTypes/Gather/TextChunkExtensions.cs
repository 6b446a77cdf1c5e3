/*
 * Extension methods read and write a TextChunk's typed metadata items through optics, and give a
 * default when an item is absent. The getters call Get and then IfNone. The setters return
 * whatever chunk the optic's Set produces.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Gather;

using LanguageExt;
using PerfectIt.DataTypes.DraftModel;

public static class TextChunkExtensions
{
    /// <summary>
    /// A chunk with no AbstractMetadata item reads as not abstract.
    /// </summary>
    public static bool IsAbstract(this TextChunk textChunk) => TextChunkOptics.isAbstract.Get(textChunk).IfNone(false);

    public static TextBlockType TextBlockType(this TextChunk textChunk) => PerfectIt.DataTypes.DraftModel.TextChunkOptics.metadataItem<TextBlockType>().Get(textChunk).IfNone(TextBlockTypeCon.Unknown);

    /// <summary>
    /// The lambda means ParagraphMetadata.Empty is only evaluated when the chunk has no such item.
    /// </summary>
    public static ParagraphMetadata ParagraphMetadata(this TextChunk textChunk) => PerfectIt.DataTypes.DraftModel.TextChunkOptics.metadataItem<ParagraphMetadata>().Get(textChunk).IfNone(() => Gather.ParagraphMetadata.Empty);

    /// <summary>
    /// The presence of a NullTextMarker alone decides this. The marker's contents are ignored, and
    /// null is returned in place of Text.Value.
    /// </summary>
    public static string Text(this TextChunk textChunk) => textChunk.Metadata.Get<NullTextMarker>().MatchUnsafe(_ => null, () => textChunk.Text.Value);

    public static TextChunk WithIsAbstract(this TextChunk textChunk, bool value) => TextChunkOptics.isAbstract.Set(textChunk, value);

    public static TextChunk WithMarker<TMarker>(this TextChunk textChunk, TMarker marker) where TMarker : IMarker => PerfectIt.DataTypes.DraftModel.TextChunkOptics.metadataItem<TMarker>().Set(textChunk, marker);

    /// <summary>
    /// For None the chunk comes back unchanged, so callers can pass an optional marker without
    /// checking it first.
    /// </summary>
    public static TextChunk WithMarker<TMarker>(this TextChunk textChunk, Option<TMarker> marker) where TMarker : IMarker => marker.Match(a => textChunk.WithMarker(a), () => textChunk);

    public static TextChunk WithTextBlockType(this TextChunk textChunk, TextBlockType value) => PerfectIt.DataTypes.DraftModel.TextChunkOptics.metadataItem<TextBlockType>().Set(textChunk, value);

    public static TextChunk WithParagraphMetadata(this TextChunk textChunk, ParagraphMetadata value) => PerfectIt.DataTypes.DraftModel.TextChunkOptics.metadataItem<ParagraphMetadata>().Set(textChunk, value);
}
