/*
 * A report display name string that the StrLen<I0, I100> predicate restricts to at most 100
 * characters. It is written to JSON as a bare string, and its checksum hash comes from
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
    [JsonConverter(typeof(JsonStringConverter<ReportDisplayName>))]
    public class ReportDisplayName : NewType<ReportDisplayName, string, StrLen<I0, I100>>
    {
        /// <summary>
        /// A null argument becomes an empty string, so construction with null passes the length
        /// check.
        /// </summary>
        public ReportDisplayName(string value)
            : base(value ?? string.Empty)
        {
        }

        public static readonly ReportDisplayName Empty = New(string.Empty);

        public static int GetChecksumHash(ReportDisplayName value) =>
            ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
    }
}
