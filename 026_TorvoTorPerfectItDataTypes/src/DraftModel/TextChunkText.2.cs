using TorvoTor.DataTypes;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;
using static TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.HashCalculator<string>;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /* ********************************************************************** *
     *            A U T O   G E N E R A T E D   C O D E    B E L O W            *
     *                                                                        *
     *                   C H A N G E S   W I L L   B E   L O S T              *
     * ********************************************************************** */

    /// <summary>The text value of a chunk.,All white space is considered significant, do not strip/trim excess whitespace in this type.</summary>
    [JsonConverter(typeof(JsonStringConverter<TextChunkText>))]
    public class TextChunkText : NewType<TextChunkText, string>
    {
        /// <summary>
        /// Keeps the string exactly as passed; whitespace is significant and must not be trimmed
        /// here.
        /// </summary>
        public TextChunkText(string value) : base(value)
        { }
        /// <summary>
        /// Shared value over the empty string; FromNullableText uses it for null input.
        /// </summary>
        public static readonly TextChunkText Empty = New(string.Empty);
        /// <summary>
        /// Feeds the type's Hash seed together with the raw string into the checksum, so the same
        /// text stored in another type gives a different checksum.
        /// </summary>
        public static int GetChecksumHash(TextChunkText value) =>
            ChecksumHashHelper.Calculate((Hash, value.Value));
    }
}
