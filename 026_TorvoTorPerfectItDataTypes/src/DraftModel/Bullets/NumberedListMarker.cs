using System;
using TorvoTor.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Bullets
{
    /// <summary>
    /// This class represents the marker used in numbered lists to distinguish between different lists.
    ///
    /// Note - this class doesn't have an associated monoid (concat operation) because there's only one valid list within
    ///        a Paragraph Block list.
    /// </summary>
    [JsonConverter(typeof(JsonGuidConverter<NumberedListMarker>))]
    [NoChecksumHash]
    public class NumberedListMarker : NewType<NumberedListMarker, Guid>, IMarker
    {
        /// <summary>
        /// Private so that callers get fresh markers only through New; JSON can still rebuild a
        /// marker with its stored Guid, keeping items of one list matched.
        /// </summary>
        [JsonConstructor]
        private NumberedListMarker(Guid value) : base (value)
        {
        }


        /// <summary>
        /// Constructs a new marker.
        /// </summary>
        public static NumberedListMarker New() => new NumberedListMarker(Guid.NewGuid());
    }
}
