/*
 * Wraps an int header level as a LanguageExt numeric newtype whose MinZero predicate requires a
 * value of zero or more, so the base constructor rejects negatives; JSON goes through the
 * converter named on the class.
 */
using System;
using LanguageExt;
using Newtonsoft.Json;
using TypeClass = LanguageExt.TypeClass;
using MinZero = LanguageExt.ClassInstances.Pred.GreaterOrEq<LanguageExt.ClassInstances.TInt, int, LanguageExt.ClassInstances.Const.I0>;

#pragma warning disable 1591

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    using static TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper;
    using static LanguageExt.Prelude;

    [JsonConverter(typeof(TorvoTor.DataTypes.Json.JsonIntConverter<PerfectItHeaderLevel>))]
    public class PerfectItHeaderLevel :
        NumType<
            PerfectItHeaderLevel,
            LanguageExt.ClassInstances.TInt,
            int,
            MinZero>
    {
        [JsonConstructor]
        public PerfectItHeaderLevel(int value) : base(value)
        { }

        /// <summary>
        /// Feeds the wrapped int, paired with the int hash function, into Calculate.
        /// </summary>
        public static int GetChecksumHash(PerfectItHeaderLevel value) =>
            Calculate(
                new (Func<object, int, int>, object)[] { (HashCalculator<int>.Hash, value.Value) }
            );
    }
}
