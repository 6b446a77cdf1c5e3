/*
 * Identifies a table cell by a Guid wrapped in a LanguageExt NewType. New generates a random Guid,
 * and the Guid converter together with the JsonConstructor handles JSON round trips.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using TorvoTor.DataTypes.Json;
    using LanguageExt;
    using Newtonsoft.Json;

    [JsonConverter(typeof(JsonGuidConverter<TableCellMarker>))]
    [NoChecksumHash]
    public class TableCellMarker : NewType<TableCellMarker, Guid>, IMarker
    {
        [JsonConstructor]
        private TableCellMarker(Guid value)
            : base(value)
        { }

        public static TableCellMarker New() => new TableCellMarker(Guid.NewGuid());
    }
}
