namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    using TorvoTor.DataTypes.Json;
    using TorvoTor.PerfectIt.DataTypes.Helpers;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using Newtonsoft.Json;

    /// <summary>
    /// A newtype of string to signify a Style Fine Tuning Key.
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<StyleFineTuningKey>))]
    public class StyleFineTuningKey : NewType<StyleFineTuningKey, string>
    {
        /// <summary>
        /// A style fine tuning key that is the empty string.
        /// </summary>
        public static readonly StyleFineTuningKey Empty = New(string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleFineTuningKey"/> class from a string value.
        /// </summary>
        /// <param name="value"><inheritdoc/></param>
        public StyleFineTuningKey(string value)
            : base(value ?? string.Empty)
        {
        }

        /// <summary>
        /// Calculates the checksum hash for <see cref="StyleFineTuningKey"/>.
        /// </summary>
        /// <param name="value">A value of <see cref="StyleFineTuningKey"/>.</param>
        /// <returns>A checksum hash.</returns>
        public static int GetChecksumHash(StyleFineTuningKey value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
    }
}
