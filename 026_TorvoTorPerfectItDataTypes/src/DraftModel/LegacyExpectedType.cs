/*
 * Wraps an int as a LanguageExt NumType whose GreaterOrEq<TInt, int, I0> predicate makes
 * construction fail for values below zero. Newtonsoft serializes it through JsonIntConverter.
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

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [JsonConverter(typeof(JsonIntConverter<LegacyExpectedType>))]
    public class LegacyExpectedType : NumType<LegacyExpectedType, TInt, int, GreaterOrEq<TInt, int, I0>>
    {
        [JsonConstructor]
        public LegacyExpectedType(Int32 value) : base(value)
        {
        }
        /// <summary>
        /// Passes the int value, paired with the int hash calculator, to
        /// ChecksumHashHelper.Calculate.
        /// </summary>
        public static int GetChecksumHash(LegacyExpectedType value) =>
            ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));

    }
}
