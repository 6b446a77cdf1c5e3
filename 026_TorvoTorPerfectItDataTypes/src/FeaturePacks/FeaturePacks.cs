namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks
{
    using TorvoTor.Licensing.DataTypes;
    using LanguageExt;
    using Application;

    /// <summary>
    /// Feature pack operations
    /// </summary>
    public static class FeaturePacks
    {

        ///<summary>
        /// Given a license for an application get all the feature packs it can use.
        ///</summary>
        ///<param name="featurePacks">Feature packs to filter.</param>
        ///<param name="application">Product to filter.</param>
        ///<param name="license">License to check.</param>
        public static Seq<FeaturePack> GetUnlockedFeaturePacks(this Seq<FeaturePack> featurePacks, App application, LicenseData license)
        {
            // Keeps a pack only if it targets the given application and its locks are opened by
            // the licence. Input order is kept, and an empty sequence yields an empty result.
            return featurePacks.Filter(a =>
                a.RequiredApplication == application &&
                a.LockedBy.IsUnlockedBy(license));
        }

        /// <summary>
        /// Merge the selected <see cref="FeaturePack.Features"/> for the given 
        /// <see href="#!/fp/FeaturePack">FeaturePacks</see>.
        /// </summary>
        public static Features Merge(Seq<FeaturePack> featurePacks) =>
            featurePacks.Map(a => a.Features).Apply(FeaturesExtensions.Merge);

    }
}
