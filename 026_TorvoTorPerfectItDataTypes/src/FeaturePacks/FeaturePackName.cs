/*
 * Wraps a feature pack name through LanguageExt's NewType with the predicate StrLen<I0, I100>, so
 * every name's length must fall between 0 and 100 characters.
 */
namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks
{
    using System;
    using LanguageExt;
    using Helpers;
    using TorvoTor.DataTypes.Json;
    using LanguageExt.ClassInstances.Pred;
    using LanguageExt.ClassInstances.Const;
    using Newtonsoft.Json;

    /// <summary>
    /// Name for a feature pack
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<FeaturePackName>))]
    public class FeaturePackName : NewType<FeaturePackName, string, StrLen<I0, I100>>
    {
        /// <summary>
        /// null becomes the empty string before the base constructor checks the length rule, so
        /// null is accepted as an empty name, while a string longer than 100 characters is rejected
        /// there with an exception.
        /// </summary>
        public FeaturePackName(string value) : base(value ?? string.Empty) { }
        /// <summary>
        /// The empty name passes the rule because its length of 0 is the lower bound.
        /// </summary>
        public static readonly FeaturePackName Empty = New(string.Empty);

        /// <summary>
        /// Only the wrapped string is hashed, so equal names give equal checksums.
        /// </summary>
        public static int GetChecksumHash(FeaturePackName value)
        {
            return ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
            });
        }
    }
}
