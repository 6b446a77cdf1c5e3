/*
 * Wraps a feature pack's description string as a distinct type through LanguageExt's NewType, with
 * its JSON form set by the converter attribute and a checksum over the wrapped text.
 */
namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks
{
    using System;
    using LanguageExt;
    using Helpers;
    using TorvoTor.DataTypes.Json;
    using Newtonsoft.Json;

    /// <summary>
    /// Description
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<FeaturePackDescription>))]
    public class FeaturePackDescription : NewType<FeaturePackDescription, string>
    {
        /// <summary>
        /// A null argument becomes the empty string before the base constructor stores it, so Value
        /// is never null.
        /// </summary>
        public FeaturePackDescription(string value) : base(value ?? string.Empty) { }
        public static readonly FeaturePackDescription Empty = New(string.Empty);

        /// <summary>
        /// Only the wrapped string is hashed, so two descriptions with the same text give the same
        /// checksum.
        /// </summary>
        public static int GetChecksumHash(FeaturePackDescription value)
        {
            return ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
            });
        }
    }
}
