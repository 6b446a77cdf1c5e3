/*
 * Wraps an integer option key as a LanguageExt NumType; the converter attribute and the
 * JsonConstructor read and write it as a JSON number. Empty is the value -1. GetChecksumHash
 * returns 0 for any key equal to Empty and otherwise hashes the integer starting from the FNV
 * offset basis.
 */
using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    [JsonConverter(typeof(JsonIntConverter<CheckOptionTypeKey>))]
    public partial class CheckOptionTypeKey : NumType<CheckOptionTypeKey,TInt,int>
    {
        public static readonly CheckOptionTypeKey Empty = CheckOptionTypeKey.New(-1);
        [JsonConstructor]
        public CheckOptionTypeKey(int value) : base(value) {}
    }

    public partial class CheckOptionTypeKey
    {
        public static Int32 GetChecksumHash(CheckOptionTypeKey value) => (value != Empty) switch
        {
            true => ChecksumHashHelper.Calculate(
                FnvHashAlgorithm.FnvOffsetBasis,
                new (Func<Object, Int32, Int32>, Object)[]
                {
                    (ChecksumHashHelper.HashCalculator<Int32>.Hash, value.Value),
                }
            ),
            false => 0,
        };
    }
}
