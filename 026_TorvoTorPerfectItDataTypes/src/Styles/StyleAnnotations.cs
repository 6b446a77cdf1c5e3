/*
 * Keeps annotation text as a separate string newtype. The constructor replaces null with an empty
 * string, so Value is always a usable string. The JSON converter reads and writes the value as a
 * plain string, not as an object.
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
    /// Code annotations
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<StyleAnnotations>))]

    public class StyleAnnotations : NewType<StyleAnnotations, string>
    {
        /// <summary>
        /// Construct
        /// </summary>
        public StyleAnnotations(string value) : base(value ?? String.Empty) { }

        /// <summary>
        /// Empty instance of the type
        /// </summary>
        public static readonly StyleAnnotations Empty = New(String.Empty);

        /// <summary>
        /// The checksum is computed from the single wrapped string. Since null was already turned
        /// into an empty string, both inputs give the same result.
        /// </summary>
        public static int GetChecksumHash(StyleAnnotations value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
        );
    }
}
