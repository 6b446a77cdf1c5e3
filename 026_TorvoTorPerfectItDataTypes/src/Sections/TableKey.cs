/*
 * Wraps a table index as a distinct int type. Its GreaterOrEq predicate against zero makes
 * construction reject negative values, so 0 is the smallest valid key.
 */
using Newtonsoft.Json;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances.Pred;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Sections
{
    [JsonConverter(typeof(JsonIntConverter<TableKey>))]
    public class TableKey : NumType<TableKey, TInt, int, GreaterOrEq<TInt, int, I0>>
    {
        [JsonConstructor]
        public TableKey(int value)
            : base(value)
        {
        }

        /// <summary>
        /// Hashes only the wrapped int, so two keys with the same number give the same checksum.
        /// </summary>
        public static int GetChecksumHash(TableKey value)
        {
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
            );
        }
    }
}
