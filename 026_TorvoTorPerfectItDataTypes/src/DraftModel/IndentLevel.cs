/*
 * Wraps an int as a LanguageExt NewType that also implements IMarker. Unlike the NumType levels,
 * it has no predicate, so negative values are accepted.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// A multi-purpose type that contains hierarchical list level information in the draft.
    /// </summary>
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [JsonConverter(typeof(JsonIntConverter<IndentLevel>))]
    public class IndentLevel : NewType<IndentLevel, int>, IMarker
    {
        public IndentLevel(Int32 value) : base(value)
        {
        }
        /// <summary>
        /// Only forwards the argument to the constructor.
        /// </summary>
        public static IndentLevel New(int code) =>
            new IndentLevel(code);
        /// <summary>
        /// Passes the wrapped int, paired with the int hash calculator, to
        /// ChecksumHashHelper.Calculate.
        /// </summary>
        public static int GetChecksumHash(IndentLevel value) =>
            ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));

    }
}
