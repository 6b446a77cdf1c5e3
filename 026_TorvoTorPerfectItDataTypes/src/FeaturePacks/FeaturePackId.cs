/*
 * Wraps a Guid as a feature pack id through LanguageExt's NewType, giving ids value equality while
 * keeping them a separate type from plain Guids and other ids.
 */
namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks
{
    using System;
    using LanguageExt;
    using Newtonsoft.Json;
    using Helpers;
    using TorvoTor.DataTypes.Json;

    /// <summary>
    /// Feature pack identifier.
    /// </summary>
    [JsonConverter(typeof(JsonGuidConverter<FeaturePackId>))]
    public class FeaturePackId : NewType<FeaturePackId, System.Guid>
    {
        /// <summary>
        /// Tells Json.NET to use this constructor whenever it builds an id by constructor.
        /// </summary>
        [JsonConstructor]
        public FeaturePackId(Guid value) : base(value) { }
        public static readonly FeaturePackId Empty = New(System.Guid.Empty);

        /// <summary>
        /// Only the wrapped Guid is hashed, so ids holding the same Guid give the same checksum.
        /// </summary>
        public static int GetChecksumHash(FeaturePackId value)
        {
            return ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<Guid>.Hash, value.Value)
            });
        }
    }
}
