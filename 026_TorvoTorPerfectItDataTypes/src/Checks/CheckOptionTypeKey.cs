/*
 * Wraps an int as the key of a check option, getting arithmetic and comparison from NumType over
 * TInt.
 */
using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    /// <summary>
    /// The numeric key of a check option.
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<CheckOptionTypeKey>))]
    public class CheckOptionTypeKey : NumType<CheckOptionTypeKey, TInt, int>
    {
        /// <summary>
        /// Marks this constructor for Newtonsoft.Json to use when it builds a key during
        /// deserialization.
        /// </summary>
        [JsonConstructor]
        public CheckOptionTypeKey(int value) : base(value)
        {
        }

        /// <summary>
        /// -1 stands for no key; CheckOptionType.Empty uses it.
        /// </summary>
        public static readonly CheckOptionTypeKey Empty = CheckOptionTypeKey.New(-1);

        /// <summary>
        /// Empty gets checksum 0; any other key is hashed from its int, starting from
        /// FnvHashAlgorithm.FnvOffsetBasis.
        /// </summary>
        public static int GetChecksumHash(CheckOptionTypeKey value)
        {
            if (value == Empty)
            {
                return 0;
            }

            return ChecksumHashHelper.Calculate(FnvHashAlgorithm.FnvOffsetBasis, new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
            });
        }
    }
}
