using Newtonsoft.Json;
using System;
using TorvoTor.DataTypes.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// This is a marker which can be set on a TextFrame, to identify the different parts of an unaligned Draft.
    /// </summary>

    [JsonConverter(typeof(JsonGuidConverter<TextFrameMarker>))]
    [NoChecksumHash]
    public class TextFrameMarker : LanguageExt.NewType<TextFrameMarker, Guid>, IMarker
    {
        /// <summary>
        /// Each call makes a new Guid, so two markers are equal only when they share the same Guid.
        /// </summary>
        public static TextFrameMarker New() => new TextFrameMarker(Guid.NewGuid());

        /// <summary>
        /// Private, so other code gets fresh markers only from New(). JSON uses it to restore a
        /// stored Guid.
        /// </summary>
        [JsonConstructor]
        private TextFrameMarker(Guid value) : base(value)
        {}
    }
}
