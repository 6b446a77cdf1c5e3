/*
 * Gives number-in-table markers a distinct Guid-backed type through LanguageExt NewType. New
 * creates one from a fresh random Guid, and JSON uses the attached Guid converter.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using TorvoTor.DataTypes.Json;
    using LanguageExt;
    using Newtonsoft.Json;

    [JsonConverter(typeof(JsonGuidConverter<NumberInTableMarker>))]
    [NoChecksumHash]
    public class NumberInTableMarker : NewType<NumberInTableMarker, Guid>, IMarker
    {
        [JsonConstructor]
        private NumberInTableMarker(Guid value)
            : base(value)
        { }

        public static NumberInTableMarker New() => new NumberInTableMarker(Guid.NewGuid());
    }
}
