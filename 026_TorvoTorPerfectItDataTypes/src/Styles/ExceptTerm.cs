/*
 * Wraps a string as a distinct style term type, stored as an empty string instead of null and
 * written to JSON as a plain string.
 */
using System;
using Tuple = System.ValueTuple;
using Newtonsoft.Json;
using TorvoTor.DataTypes.Json;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Helpers;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    [JsonConverter(typeof(JsonStringConverter<ExceptTerm>))]
    public class ExceptTerm : NewType<ExceptTerm, string>
    {
        /// <summary>
        /// Maps a null input to an empty string.
        /// </summary>
        public ExceptTerm(string value)
            : base(value ?? string.Empty)
        {
        }

        public static readonly ExceptTerm Empty = New(string.Empty);

        /// <summary>
        /// Hashes only the wrapped string.
        /// </summary>
        public static int GetChecksumHash(ExceptTerm value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
        );
    }
}
