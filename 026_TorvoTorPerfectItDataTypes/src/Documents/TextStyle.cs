/*
 * Text style bit flags packed in a byte, combinable with bitwise OR and written to JSON as names.
 */
using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    [JsonConverter(typeof(StringEnumConverter))]
    [Flags]
    public enum TextStyle: byte
    {
        Unknown = 0,
        Regular = 1,
        Bold = 1 << 1,
        Italic = 1 << 2,
        AllCaps = 1 << 3,
    }
}
