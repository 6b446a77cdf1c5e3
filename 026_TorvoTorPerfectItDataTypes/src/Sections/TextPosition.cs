/*
 * Wraps a position within text as a distinct int type. Its GreaterOrEq predicate against zero
 * rejects negative values at construction, and JSON reads and writes go through JsonIntConverter.
 */
using Newtonsoft.Json;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances.Pred;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Sections
{
    [JsonConverter(typeof(JsonIntConverter<TextPosition>))]
    public class TextPosition : NumType<TextPosition, TInt, int, GreaterOrEq<TInt, int, I0>>
    {
        [JsonConstructor]
        public TextPosition(int value)
            : base(value)
        {
        }

        /// <summary>
        /// Hashes only the wrapped int, so equal positions share a checksum.
        /// </summary>
        public static int GetChecksumHash(TextPosition value)
        {
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
            );
        }
    }
}
