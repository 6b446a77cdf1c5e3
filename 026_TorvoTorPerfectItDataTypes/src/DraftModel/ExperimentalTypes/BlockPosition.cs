using TorvoTor.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.ExperimentalTypes
{
    /// <summary>
    /// Tying the position of an extraction on a page to a bit of text extracted from it,
    /// which may be anywhere from one word to one page in length
    /// </summary>
    [JsonConverter(typeof(JsonNewTypeConverter<BlockPosition, Point>))]
    [NoChecksumHash]
    public class BlockPosition : NewType<BlockPosition, Point>
    {
        /// <summary>
        /// Wraps a Point; excluded from checksum hashing and serialized through the new-type
        /// converter as the Point value.
        /// </summary>
        public BlockPosition(Point x) : base(x) { }
    }
}
