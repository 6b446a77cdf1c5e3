/*
 * A Guid wrapper that identifies a feature pack and is serialized to JSON through the Guid
 * converter.
 */
using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using JetBrains.Annotations;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;


namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks {
    [JsonConverter(typeof(JsonGuidConverter<FeaturePackId>))]
    public class FeaturePackId : NewType<FeaturePackId, Guid> {

        /// <summary>
        /// The JSON converter or deserializer can use this constructor to build the id straight
        /// from a Guid.
        /// </summary>
        [JsonConstructor]
        public FeaturePackId(Guid value) : base(value) { }
        
        /// <summary>
        /// Empty wraps Guid.Empty, the all-zero Guid.
        /// </summary>
        [UsedImplicitly]
        public static readonly FeaturePackId Empty = New(Guid.Empty);

        /// <summary>
        /// The checksum covers only the wrapped Guid.
        /// </summary>
        public static int GetChecksumHash(FeaturePackId value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[] {
                (ChecksumHashHelper.HashCalculator<Guid>.Hash, value.Value)
                });

        }
    }
