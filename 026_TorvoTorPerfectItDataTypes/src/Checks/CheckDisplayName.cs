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
    /// Use this data type to hold the display name of a check, which is shown to the users in the user interface.
    /// The length of <see cref="CheckDisplayName"/> is 0-100 characters.
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<CheckDisplayName>))]
    public class CheckDisplayName : NewType<CheckDisplayName, string, StrLen<Const.I0, Const.I100>>
    {
        /// <summary>
        /// Null is stored as an empty string, so Value is never null. A string longer than 100
        /// characters is rejected by the StrLen predicate of the base type.
        /// </summary>
        public CheckDisplayName(string value) : base(value ?? string.Empty)
        {
        }

        public static readonly CheckDisplayName Empty = CheckDisplayName.New(string.Empty);

        /// <summary>
        /// The checksum covers only the text, with no seed.
        /// </summary>
        public static int GetChecksumHash(CheckDisplayName value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
            });
    }
}
