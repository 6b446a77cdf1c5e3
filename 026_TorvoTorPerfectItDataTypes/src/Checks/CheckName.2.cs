/*
 * Holds a check's name as a LanguageExt NewType string limited by StrLen<I0, I100> to at most 100
 * characters; the converter attribute reads and writes it as a JSON string. Null input is stored
 * as an empty string, Empty holds the empty string, and GetChecksumHash hashes the one wrapped
 * value.
 */
using System;
using TorvoTor.DataTypes.GenericTypes;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances.Pred;
using LanguageExt.TypeClasses;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    [JsonConverter(typeof(JsonStringConverter<CheckName>))]
    public partial class CheckName : NewType<CheckName, string, StrLen<I0, I100>>
    {
        public CheckName(string value) : base(value ?? string.Empty) {}

        public static readonly CheckName Empty = CheckName.New(String.Empty);
    }

    public partial class CheckName
    {
        public static Int32 GetChecksumHash(CheckName value)
        {
            return ChecksumHashHelper.Calculate(new (Func<Object, Int32, Int32>, Object)[]
            {
                (ChecksumHashHelper.HashCalculator<String>.Hash, value.Value),
            });
        }
    }
}
