using System;
using TorvoTor.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Bullets
{
    /// <summary>
    /// This class represents the marker used in bullets that distinguish between different bulleted lists.
    ///
    /// Note - this class doesn't have an associated monoid (concat operation) because there's only one valid list within
    ///        a Paragraph Block list.
    /// </summary>
    [JsonConverter(typeof(JsonGuidConverter<BulletMarker>))]
    [NoChecksumHash]
    public class BulletMarker : NewType<BulletMarker, Guid>, IMarker
    {
        /// <summary>
        /// Private so that callers get fresh markers only through New; JSON can still rebuild a
        /// marker with its stored Guid.
        /// </summary>
        [JsonConstructor]
        private BulletMarker(Guid value) : base(value)
        {
        }


        /// <summary>
        /// Constructs a new marker.
        /// </summary>
        public static BulletMarker New() => new BulletMarker(Guid.NewGuid());
    }
}
