/*
 * Wraps a check's display name as a LanguageExt NewType whose StrLen<I0, I100> predicate limits
 * the text to at most 100 characters; the converter attribute reads and writes it as a plain JSON
 * string. The constructor turns null into an empty string before the base validates it, and
 * GetChecksumHash hashes the one wrapped string.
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
    [JsonConverter(typeof(JsonStringConverter<CheckDisplayName>))]
    public partial class CheckDisplayName : NewType<CheckDisplayName, string, StrLen<I0, I100>>
    {
        public static readonly CheckDisplayName Empty = CheckDisplayName.New(String.Empty);

        public CheckDisplayName(string value) : base(value ?? String.Empty) {}
    }

    public partial class CheckDisplayName
    {
        public static Int32 GetChecksumHash(CheckDisplayName value)
        {
            return ChecksumHashHelper.Calculate(new (Func<Object, Int32, Int32>, Object)[]
            {
                (ChecksumHashHelper.HashCalculator<String>.Hash, value.Value),
            });
        }
    }
}
