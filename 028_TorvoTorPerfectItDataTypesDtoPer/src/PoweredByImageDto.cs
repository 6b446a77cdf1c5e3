/*
 * Holds the powered-by image's bytes in a form that serializes to JSON, and converts them to and
 * from the domain PoweredByImage, which keeps them as a Seq<byte>.
 */
namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
    using TorvoTor.PerfectIt.DataTypes.Json;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using LanguageExt;
    using Newtonsoft.Json;

    public class PoweredByImageDto
    {
        private byte[] _value;

        public PoweredByImageDto()
        {
        }

        /// <summary>
        /// The byte array is serialized through JsonByteArrayConverter instead of the serializer's
        /// built-in byte array handling.
        /// </summary>
        [JsonConverter(typeof(JsonByteArrayConverter))]
        public byte[] Value
        {
            get => _value;
            set => _value = value;
        }

        public PoweredByImage ToDomain()
        {
            return PoweredByImage.New(Value.ToSeq());
        }

        public static PoweredByImageDto FromDomain(PoweredByImage value)
        {
            return new PoweredByImageDto
            {
                Value = value.Value.ToArray()
            };
        }
    }
}
