/*
 * Wraps a Word header level int as a LanguageExt NumType whose GreaterOrEq<TInt, int, I0>
 * predicate rejects negative values at construction. JSON conversion goes through
 * JsonIntConverter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances.Pred;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Headers
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [JsonConverter(typeof(JsonIntConverter<WordHeaderLevel>))]
    public class WordHeaderLevel : NumType<WordHeaderLevel, TInt, int, GreaterOrEq<TInt, int, I0>>
    {
        [JsonConstructor]
        public WordHeaderLevel(Int32 value) : base(value)
        {
        }
        /// <summary>
        /// Passes the int value, paired with the int hash calculator, to
        /// ChecksumHashHelper.Calculate to produce the checksum.
        /// </summary>
        public static int GetChecksumHash(WordHeaderLevel value) =>
            ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));

    }
}
