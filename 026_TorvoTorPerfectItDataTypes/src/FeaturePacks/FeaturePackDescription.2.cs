/*
 * A string wrapper for a feature-pack description, serialized to JSON as a plain string.
 */
using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using JetBrains.Annotations;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;


namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks {
    [JsonConverter(typeof(JsonStringConverter<FeaturePackDescription>))]
    public class FeaturePackDescription : NewType<FeaturePackDescription, string> {

        /// <summary>
        /// Null input is stored as the empty string, so Value is never null. Empty holds the same
        /// value as new FeaturePackDescription(null).
        /// </summary>
        public FeaturePackDescription(string value) : base(value ?? string.Empty) { }

        [UsedImplicitly]
        public static readonly FeaturePackDescription Empty = New(string.Empty);

        /// <summary>
        /// The checksum covers only the wrapped string.
        /// </summary>
        public static int GetChecksumHash(FeaturePackDescription value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[] {
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
                });

        }
    }
