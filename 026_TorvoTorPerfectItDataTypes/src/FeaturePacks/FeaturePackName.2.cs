/*
 * A string wrapper for a feature-pack name whose length is limited by a LanguageExt predicate,
 * serialized to JSON as a string.
 */
using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using JetBrains.Annotations;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances.Pred;
using Newtonsoft.Json;


namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks {
    [JsonConverter(typeof(JsonStringConverter<FeaturePackName>))]
    public class FeaturePackName : NewType<FeaturePackName, string, StrLen<I0, I100>> {
    
        /// <summary>
        /// Null becomes the empty string before the predicate runs, so a null name passes as length
        /// zero.
        /// </summary>
        public FeaturePackName(string value) : base(value ?? string.Empty) { }

        [UsedImplicitly]
        public static readonly FeaturePackName Empty = New(string.Empty);

        /// <summary>
        /// The checksum covers only the wrapped string.
        /// </summary>
        public static int GetChecksumHash(FeaturePackName value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[] {
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
                });

        }
    }
