/*
 * Builds license-filtered feature sets from feature packs. GetCustomChecks takes only the
 * formatting pack and passes it, with the Word app definition and the license, through
 * GetUnlockedFeaturePacks. It merges the result with FeaturePacks.Merge and returns the merged
 * checks. ToFeaturesService runs the same pipeline for any pack sequence and application, then
 * passes the merged features to a factory the caller supplies. Both methods share the static _log
 * to trace entry, exit and elapsed timestamps, and they log and rethrow any exception.
 * AllFeaturePacks is a property, so it builds a new three-pack sequence on every read.
 */
using System;
using System.Diagnostics;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Application;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Application;
using LanguageExt;
using static LanguageExt.Prelude;
using PerfectIt.Word.Configuration;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Utility methods to create and process feature packs
    /// </summary>
    public static class FeatureProcessor
    {
        /// <summary>
        /// Combine all the core Feature Packs in one list
        /// </summary>
        /// <remarks>
        /// Used to upgrade old style features to the new FeaturePacks
        /// </remarks>
        [Obsolete("This will be removed and replaced with the FeaturePack Scanner")]
        public static Seq<FeaturePack> AllFeaturePacks =>
             Seq(PerfectIt.Word.Configuration.WordFeatures.CoreFeatures,
            PerfectIt.PowerPoint.Configuration.PowerPointFeatures.CoreFeatures,
            TorvoTor.PerfectIt.Pack.FormattingChecks.FeaturePackDefinitions.FormatItFeatures);

        [Obsolete("This will be removed and replaced with the FeaturePack Scanner")]
        public static Lst<CheckType> GetCustomChecks(LicenseData license)
        {
            // Trace
            _log.TraceEnter(
                nameof(GetCustomChecks) + "(LicenseData)",
                null,
                new[] { nameof(license) },
                new object[] { license });
            // The start timestamp is taken after TraceEnter, so the time spent logging the entry
            // is left out of the measured span.
            var startTime = Stopwatch.GetTimestamp();

            Lst<CheckType> result;
            try
            {
                // Seq1 wraps the single formatting pack so it can use the sequence extension.
                // Apply then passes the whole unlocked sequence to Merge as one argument, not item
                // by item.
                result = Seq1(TorvoTor.PerfectIt.Pack.FormattingChecks.FeaturePackDefinitions.FormatItFeatures)
                   .GetUnlockedFeaturePacks(AppDefinitions.PerfectItForWord, license)
                   .Apply(FeaturePacks.Merge)
                   .Checks;
            }
            catch (Exception exception)
            {
                // On failure the exception is logged in the slot where the result would go, under
                // the name "$exception", together with the elapsed timestamps.
                _log.TraceLeave(
                    nameof(GetCustomChecks) + "(LicenseData)",
                    null,
                    startTime,
                    Stopwatch.GetTimestamp(),
                    new[] { "$exception" },
                    new object[] { exception });

                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }

            // A null name marks the logged value as the return value and not as a parameter.
            _log.TraceLeave(
                nameof(GetCustomChecks) + "(LicenseData)",
                null,
                startTime,
                Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });

            return result;
        }

        /// <summary>
        /// Updates the features services with the selected checks takiing license 
        /// restrictions into account
        /// </summary>
        /// <param name="featurePacks">The feature packs to select from</param>
        /// <param name="application">The application the features are for</param>
        /// <param name="license">The license that unlocks the feature packs</param>
        /// <param name="createFeaturesService">Creates the features service from the merged features</param>
        /// <returns>The features service for the unlocked feature packs</returns>
        public static IFeaturesService ToFeaturesService(this Seq<FeaturePack> featurePacks,
            TorvoTor.PerfectIt.DataTypes.Application.App application,
            LicenseData license,
            Func<Features, IFeaturesService> createFeaturesService)
        {
            // Trace
            _log.TraceEnter(
                nameof(ToFeaturesService) + "(Seq`1, App, LicenseData, Func`2)",
                null,
                new[] { nameof(featurePacks), nameof(application), nameof(license), nameof(createFeaturesService) },
                new object[] { featurePacks, application, license, createFeaturesService });
            var startTime = Stopwatch.GetTimestamp();

            IFeaturesService result;
            try
            {
                // Packs are first passed through GetUnlockedFeaturePacks and only then merged. The
                // factory is called last, so any exception it throws is also caught, traced and
                // rethrown below.
                result = featurePacks
                    .GetUnlockedFeaturePacks(application, license)
                    .Apply(FeaturePacks.Merge)
                    .Apply(createFeaturesService);
            }
            catch (Exception exception)
            {
                _log.TraceLeave(
                    nameof(ToFeaturesService) + "(Seq`1, App, LicenseData, Func`2)",
                    null,
                    startTime,
                    Stopwatch.GetTimestamp(),
                    new[] { "$exception" },
                    new object[] { exception });

                // The rethrow keeps the caller's view of the failure unchanged; tracing only
                // observes it.
                throw;
            }

            _log.TraceLeave(
                nameof(ToFeaturesService) + "(Seq`1, App, LicenseData, Func`2)",
                null,
                startTime,
                Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });

            return result;
        }

        /// <summary>
        /// Both methods log through this one logger. It is created by the static initializer before
        /// either method first runs.
        /// </summary>
        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof(FeatureProcessor));
    }
}
