namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    using TorvoTor.DataTypes.Json;
    using TorvoTor.PerfectIt.DataTypes.Helpers;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using Newtonsoft.Json;

    /// <summary>
    /// A newtype of string to signify a Style Global Setting Value.
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<StyleGlobalSettingValue>))]
    public class StyleGlobalSettingValue : NewType<StyleGlobalSettingValue, string>
    {
        /// <summary>
        /// A style global setting value that is the empty string.
        /// </summary>
        public static readonly StyleGlobalSettingValue Empty = New(string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleGlobalSettingValue"/> class from a string value.
        /// </summary>
        /// <param name="value"><inheritdoc/></param>
        public StyleGlobalSettingValue(string value)
            : base(value ?? string.Empty)
        {
        }

        /// <summary>
        /// Calculates the checksum hash for <see cref="StyleGlobalSettingValue"/>.
        /// </summary>
        /// <param name="value">A value of <see cref="StyleGlobalSettingValue"/>.</param>
        /// <returns>A checksum hash.</returns>
        public static int GetChecksumHash(StyleGlobalSettingValue value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
    }
}
