/*
 * Wraps a hyperlink string as a LanguageExt NewType that JSON handles via JsonNewTypeConverter, is
 * excluded from checksums and can be rebuilt from SerializationInfo by its base.
 */
using System;
using System.Runtime.Serialization;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    [JsonConverter(typeof(JsonNewTypeConverter<HyperlinkUrl, String>))]
    [NoChecksumHash]
    public class HyperlinkUrl : NewType<HyperlinkUrl, String>
    {
        public HyperlinkUrl(String value) : base(value)
        {
        }
        public HyperlinkUrl(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
