/*
 * Wraps a Guid as a distinct marker type for text blocks that also implements ISelectable. New
 * produces each marker from a fresh random Guid.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    using System;
    using TorvoTor.DataTypes.Json;
    using LanguageExt;
    using Newtonsoft.Json;

    [JsonConverter(typeof(JsonGuidConverter<TextBlockMarker>))]
    [NoChecksumHash]
    public class TextBlockMarker : NewType<TextBlockMarker, Guid>, ISelectable, IMarker
    {
        private TextBlockMarker(Guid value)
            : base(value)
        { }

        public static TextBlockMarker New() => new TextBlockMarker(Guid.NewGuid());
    }
}
