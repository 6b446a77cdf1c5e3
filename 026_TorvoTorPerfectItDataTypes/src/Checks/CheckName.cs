using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Pred;
using Const = LanguageExt.ClassInstances.Const;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    /// <summary>
    /// Use this data type to hold the name of a check, which is used to identify a check in code but could be displayed
    /// in the user interface. The length of <see cref="CheckName"/> is 0-100 characters.
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<CheckName>))]
    public class CheckName : NewType<CheckName, string, StrLen<Const.I0, Const.I100>>
    {
        /// <summary>
        /// Null is stored as an empty string. Text longer than 100 characters is rejected by the
        /// StrLen predicate of the base type.
        /// </summary>
        public CheckName(string value) : base(value ?? string.Empty)
        {
        }

        public static readonly CheckName Empty = CheckName.New(string.Empty);

        /// <summary>
        /// The checksum covers only the text, with no seed.
        /// </summary>
        public static int GetChecksumHash(CheckName value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
            });
    }
}
