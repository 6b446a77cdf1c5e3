/*
 * Wraps a Guid in a LanguageExt NewType so bullet-in-table markers get their own type. New draws a
 * random Guid, and the private JsonConstructor lets Newtonsoft rebuild a marker.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using TorvoTor.DataTypes.Json;
    using LanguageExt;
    using Newtonsoft.Json;

    [JsonConverter(typeof(JsonGuidConverter<BulletInTableMarker>))]
    [NoChecksumHash]
    public class BulletInTableMarker : NewType<BulletInTableMarker, Guid>, IMarker
    {
        [JsonConstructor]
        private BulletInTableMarker(Guid value)
            : base(value)
        { }

        public static BulletInTableMarker New() => new BulletInTableMarker(Guid.NewGuid());
    }
}
