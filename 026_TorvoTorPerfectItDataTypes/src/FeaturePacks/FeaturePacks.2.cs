/*
 * Extension helpers that select the feature packs a license unlocks for one application and
 * combine their features.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.Licensing.DataTypes;
using JetBrains.Annotations;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Application;


namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks {
    [PublicAPI]
    public static class FeaturePacks {
        /// <summary>
        /// Keeps a pack only when its RequiredApplication equals the given app and its LockedBy
        /// reports it unlocked by the license. A pack with a null LockedBy throws.
        /// </summary>
        public static Seq<FeaturePack> GetUnlockedFeaturePacks(this Seq<FeaturePack> featurePacks, App application, LicenseData license) =>
            featurePacks.Filter(_ => _.RequiredApplication == application && _.LockedBy.IsUnlockedBy(license));

        /// <summary>
        /// Projects each pack to its Features and hands the whole sequence to
        /// FeaturesExtensions.Merge in one call.
        /// </summary>
        public static Features Merge(Seq<FeaturePack>  featurePacks) =>
            featurePacks.Map(_ => _.Features).Apply(FeaturesExtensions.Merge);
        }
}
