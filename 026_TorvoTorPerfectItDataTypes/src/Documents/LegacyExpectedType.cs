/*
 * A non-negative integer wrapper built on a LanguageExt NumType whose GreaterOrEq predicate with
 * I0 admits only values of zero or more. Json.NET handles it through an integer converter.
 */
namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    using LanguageExt;
    using static LanguageExt.Prelude;
    using TorvoTor.PerfectIt.DataTypes.Helpers;
    using TorvoTor.DataTypes.Json;
    using LanguageExt.ClassInstances;
    using LanguageExt.ClassInstances.Const;
    using LanguageExt.ClassInstances.Pred;
    using Newtonsoft.Json;

    [JsonConverter(typeof(JsonIntConverter<LegacyExpectedType>))]
    public class LegacyExpectedType :
        NumType<LegacyExpectedType, TInt, int, GreaterOrEq<TInt, int, I0>>
    {
        [JsonConstructor]
        public LegacyExpectedType(int value) : base(value)
        {
        }
        /// <summary>
        /// This pairs the int hash calculator with the raw value and hands the pair to the shared
        /// checksum helper.
        /// </summary>
        public static int GetChecksumHash(LegacyExpectedType value) =>
            ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
            );
    }
}
