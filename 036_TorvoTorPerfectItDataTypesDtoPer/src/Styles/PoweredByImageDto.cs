/*
 * Carries the powered-by image bytes in serializable form, converting between a byte array and the
 * domain's Seq-based PoweredByImage.
 */
using TorvoTor.PerfectIt.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using Newtonsoft.Json;

using static LanguageExt.List;
using static LanguageExt.Seq;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles
{
    public class PoweredByImageDto
    {
        /// <summary>
        /// The custom converter decides how these bytes are written to and read from JSON.
        /// </summary>
        [JsonConverter(typeof(JsonByteArrayConverter))]
        public byte[] Value { get; set; }

        public PoweredByImage ToDomain()
            => PoweredByImage.New(Value.ToSeq());

        /// <summary>
        /// Relies on an explicit cast from PoweredByImage to Seq&lt;byte&gt; before copying into an
        /// array.
        /// </summary>
        public static PoweredByImageDto FromDomain(PoweredByImage value)
            => new PoweredByImageDto
            {
                Value = ((Seq<byte>) value).ToArray()
            };
    }
}
