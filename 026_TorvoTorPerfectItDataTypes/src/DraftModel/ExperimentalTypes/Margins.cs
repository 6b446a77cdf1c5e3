using TorvoTor.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.ExperimentalTypes
{
    /// <summary>
    /// Left and right margins of the page, typically used to estimate the content area, though
    /// some pages like cover pages, may have no content area width
    /// </summary>
    [JsonConverter(typeof(JsonNewTypeConverter<Margins, Point>))]
    [NoChecksumHash]
    public class Margins : NewType<Margins, Point>
    {
        /// <summary>
        /// Wraps a Point holding the left and right margins; excluded from checksum hashing and
        /// serialized as the Point.
        /// </summary>
        public Margins(Point x) : base(x) { }
    }
}
