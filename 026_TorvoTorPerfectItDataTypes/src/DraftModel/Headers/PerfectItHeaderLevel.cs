/*
 * Wraps a header level int as a LanguageExt NumType whose GreaterOrEq<TInt, int, I0> predicate
 * makes construction fail for values below zero. Newtonsoft reads and writes it through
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
    [JsonConverter(typeof(JsonIntConverter<PerfectItHeaderLevel>))]
    public class PerfectItHeaderLevel : NumType<PerfectItHeaderLevel, TInt, int, GreaterOrEq<TInt, int, I0>>
    {
        [JsonConstructor]
        public PerfectItHeaderLevel(Int32 value) : base(value)
        {
        }
        /// <summary>
        /// Passes the wrapped int, paired with the int hash calculator, to
        /// ChecksumHashHelper.Calculate.
        /// </summary>
        public static int GetChecksumHash(PerfectItHeaderLevel value) =>
            ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));

    }
}
