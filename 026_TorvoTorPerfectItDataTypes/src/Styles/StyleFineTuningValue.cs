namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    using TorvoTor.DataTypes.Json;
    using TorvoTor.PerfectIt.DataTypes.Helpers;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using Newtonsoft.Json;

    /// <summary>
    /// A newtype of string to signify a Style Fine Tuning Value.
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<StyleFineTuningValue>))]
    public class StyleFineTuningValue : NewType<StyleFineTuningValue, string>
    {
        /// <summary>
        /// A style fine tuning value that is the empty string.
        /// </summary>
        public static readonly StyleFineTuningValue Empty = New(string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleFineTuningValue"/> class from a string value.
        /// </summary>
        /// <param name="value"><inheritdoc/></param>
        public StyleFineTuningValue(string value)
            : base(value ?? string.Empty)
        {
        }

        /// <summary>
        /// Calculates the checksum hash for <see cref="StyleFineTuningValue"/>.
        /// </summary>
        /// <param name="value">A value of <see cref="StyleFineTuningValue"/>.</param>
        /// <returns>A checksum hash.</returns>
        public static int GetChecksumHash(StyleFineTuningValue value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
    }
}
