namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    using TorvoTor.DataTypes.Json;
    using TorvoTor.PerfectIt.DataTypes.Helpers;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using Newtonsoft.Json;

    /// <summary>
    /// A newtype of string to signify a Style description.
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<StyleDescription>))]
    public class StyleDescription : NewType<StyleDescription, string>
    {
        /// <summary>
        /// A style description that is the empty string.
        /// </summary>
        public static readonly StyleDescription Empty = New(string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleDescription"/> class from a string value.
        /// </summary>
        /// <param name="value"><inheritdoc/></param>
        public StyleDescription(string value)
            : base(value ?? string.Empty)
        {
        }

        /// <summary>
        /// Calculates the checksum hash for <see cref="StyleDescription"/>.
        /// </summary>
        /// <param name="value">A value of <see cref="StyleDescription"/>.</param>
        /// <returns>A checksum hash.</returns>
        public static int GetChecksumHash(StyleDescription value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
    }
}
