/*
 * A report description string that its StrLen<I0, I100> predicate limits to 0 through 100
 * characters. It is serialized as a plain JSON string and hashed for checksums by
 * ChecksumHashHelper with the string hash calculator.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances.Pred;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Reports
{
    [JsonConverter(typeof(JsonStringConverter<ReportDescription>))]
    public class ReportDescription : NewType<ReportDescription, string, StrLen<I0, I100>>
    {
        /// <summary>
        /// Null is replaced by an empty string before the length check runs.
        /// </summary>
        public ReportDescription(string value)
            : base(value ?? string.Empty)
        {
        }

        public static readonly ReportDescription Empty = New(string.Empty);

        public static int GetChecksumHash(ReportDescription value) =>
            ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
    }
}
