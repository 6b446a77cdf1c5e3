/*
 * Gives search text its own string-backed type, so it cannot be confused with other strings. A
 * null argument is stored as an empty string, and JSON reads and writes the value as a bare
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
    /// Search text value
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<SearchTerm>))]

    public class SearchTerm : NewType<SearchTerm, string>
    {
        /// <summary>
        /// Construct
        /// </summary>
        public SearchTerm(string value) : base(value ?? String.Empty) { }

        /// <summary>
        /// Empty instance of the type
        /// </summary>
        public static readonly SearchTerm Empty = New(String.Empty);

        /// <summary>
        /// The checksum depends on the wrapped string alone. A term built from null therefore
        /// matches one built from an empty string.
        /// </summary>
        public static int GetChecksumHash(SearchTerm value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
        );
    }
}
