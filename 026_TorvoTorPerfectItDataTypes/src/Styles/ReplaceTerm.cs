/*
 * Wraps a string as a distinct replacement-text type through NewType. The constructor turns null
 * into an empty string, so Value is never null. JSON reads and writes the wrapped value as a plain
 * string.
 */
using Newtonsoft.Json;
using TorvoTor.DataTypes.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// Replaced text value
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<ReplaceTerm>))]

    public class ReplaceTerm : NewType<ReplaceTerm, string>
    {
        /// <summary>
        /// Construct
        /// </summary>
        public ReplaceTerm(string value) : base(value ?? String.Empty) { }

        /// <summary>
        /// Empty instance of the type
        /// </summary>
        public static readonly ReplaceTerm Empty = New(String.Empty);

        /// <summary>
        /// Only the wrapped string is hashed. Because null input becomes an empty string, new
        /// ReplaceTerm(null) and new ReplaceTerm("") give the same checksum.
        /// </summary>
        public static int GetChecksumHash(ReplaceTerm value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
        );
    }
}
