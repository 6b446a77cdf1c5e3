/*
 * Wraps paragraph text as a distinct string NewType that JSON reads and writes as a plain string.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    [JsonConverter(typeof(JsonStringConverter<ParagraphText>))]
    public class ParagraphText : NewType<ParagraphText, string>
    {
        public ParagraphText(string value) : base(value)
        {
        }

        public static readonly ParagraphText Empty = New(string.Empty);
        public static int GetChecksumHash(ParagraphText value)
        {
            // Hashes only the wrapped string; a null argument throws NullReferenceException when
            // value.Value is read.
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
        }
    }
}
