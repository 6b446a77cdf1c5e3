namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
    using TorvoTor.PerfectIt.DataTypes.Json;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using LanguageExt;
    using Newtonsoft.Json;

    /// <summary>
    /// Holds the branding image as raw bytes so it can be written to JSON.
    /// </summary>
    public class BrandingImageDto
    {
        private byte[] _value;

        /// <summary>
        /// The JSON serializer needs this parameterless constructor to create the object before it
        /// fills Value.
        /// </summary>
        public BrandingImageDto()
        {
        }

        [JsonConverter(typeof(JsonByteArrayConverter))]
        public byte[] Value
        {
            get => _value;
            set => _value = value;
        }

        public BrandingImage ToDomain()
        {
            return BrandingImage.New(Value.ToSeq());
        }

        public static BrandingImageDto FromDomain(BrandingImage value)
        {
            return new BrandingImageDto
            {
                Value = ((Seq<byte>)value).ToArray()
            };
        }
    }
}
