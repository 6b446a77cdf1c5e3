using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.Optics;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.List;
using static LanguageExt.Seq;
using static LanguageExt.Set;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// The text content of a TextChunk.  Should have value semantics, but should be passed around by reference for performance.  Should never be null (use the static Empty member instead of null if there is no text in a chunk).
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<TextChunkText>))]
    public class TextChunkText : NewType<TextChunkText, string>
    {
        public TextChunkText(string value) : base(value)
        {
        }

        /// <summary>
        /// A shared instance to use in place of null when a chunk has no text.
        /// </summary>
        public static readonly TextChunkText Empty = TextChunkText.New(string.Empty);

        /// <summary>
        /// Hashes only the underlying string. The value must not be null.
        /// </summary>
        public static int GetChecksumHash(TextChunkText value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
            });
    }

    public static class TextChunksOptics
    {
        /// <summary>
        /// The getter collapses the per-chunk values with Distinct, so chunks that all hold the
        /// same T read as one value. The setter writes the value into every chunk.
        /// </summary>
        public static Optional<Seq<TextChunk>, T> metadata<T>() =>
            Optional<Seq<TextChunk>, T>.New(
                a => singleOrDefault(a.Map(b => b.Metadata.Get<T>()).Distinct()),
                b => a => a.Map(c => TextChunkOptics.metadataItem<T>().Set(c, b))
            );

        private static U singleOrDefault<U>(Seq<U> values) =>
            values.Count == 1 ? values.Head : default(U);
    }
}
