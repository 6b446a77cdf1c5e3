/*
 * Answers the Word host's IFeaturesService queries. The Features value is injected once at
 * construction. Default checks, option categories, the feature flag and the remaining answers come
 * from static data or constants shared by every instance, so Features is the only thing that
 * differs between instances.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.PerfectIt.Core;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Options;
using Tracer;
using Features = TorvoTor.PerfectIt.DataTypes.FeaturePacks.Features;

namespace PerfectIt.Word.Configuration
{
    public class WordFeaturesService : IFeaturesService
    {

        /// <summary>
        /// Covers 38 checks, which are every entry of WordFeatures.availableChecks except
        /// Contractions. It has the same members as
        /// WordChecksForUpgrade.VersionFourAvailableChecks, though Ellipses sits in a different
        /// position.
        /// </summary>
        private static readonly Seq<TorvoTor.PerfectIt.DataTypes.Checks.CheckType> defaultChecks = Seq
            (
                CheckTypes.HyphenationSpaces,
                CheckTypes.HyphenationWords,
                CheckTypes.EnDashHyphens,
                CheckTypes.EnDashSpaces,
                CheckTypes.PreferredSpelling,
                CheckTypes.Accents,
                CheckTypes.StylePoints,
                CheckTypes.Italics,
                CheckTypes.Superscript,
                TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType,
                CheckTypes.OxfordComma,
                CheckTypes.OpenBrackets,
                CheckTypes.Wildcards,
                CheckTypes.IntlSpelling,
                CheckTypes.NumCharacters,
                CheckTypes.CommonTypos,
                CheckTypes.CompoundWords,
                CheckTypes.AbbrevInTwoForms,
                CheckTypes.AbbrevWithTwoDefinitions,
                CheckTypes.AbbrevUsedBeforeDefinition,
                CheckTypes.AbbrevDefinedTwice,
                CheckTypes.AbbrevWithoutDefinitions,
                CheckTypes.AbbrevNotUsed,
                CheckTypes.AbbrevUsedOnlyOnce,
                CheckTypes.CapOfPhrases,
                CheckTypes.CapOfHeadings,
                CheckTypes.BulletPuncWithinAList,
                CheckTypes.PuncWithinANoList,
                CheckTypes.BulletCapWithinAList,
                CheckTypes.CapWithinANoList,
                CheckTypes.TablePunc,
                CheckTypes.CapInTbls,
                CheckTypes.TableTitlesConsistency,
                CheckTypes.TableBoxFigureOrder,
                CheckTypes.TableTitlesMissing,
                CheckTypes.EditorialComments,
                CheckTypes.WarningWords,
                CheckTypes.ConfusedWords
                );

        /// <summary>
        /// Three categories, returned as is by AvailableOptions for every instance.
        /// </summary>
        private static readonly Seq<OptionCategoryType> availableOptions = Seq
            (
                OptionCategoryTypes.Tests,
                OptionCategoryTypes.Sections,
                OptionCategoryTypes.Styles
                );

        /// <summary>
        /// The injected Features is stored as given, with no null check, and the tracer attribute
        /// logs the argument on entry.
        /// </summary>
        [EntryTracer(logParams: true)]
        public WordFeaturesService(Features features)
        {
            Features = features;
        }

        /// <summary>
        /// Gives the same result as calling the constructor directly.
        /// </summary>
        public static WordFeaturesService New(Features features)
        {
            return new WordFeaturesService(features);
        }

        /// <summary>
        /// Fixed at false for every instance, even though EditorialComments is among the default
        /// checks.
        /// </summary>
        public bool IncludeEditorialCommentsRegex { get { return false; } }

        public Features Features { get; }

        public Seq<TorvoTor.PerfectIt.DataTypes.Checks.CheckType> DefaultChecks => defaultChecks;

        public Seq<OptionCategoryType> AvailableOptions => availableOptions;

        /// <summary>
        /// Exposes only the checks flag, whatever the injected Features contains.
        /// </summary>
        public FeatureFlags AvailableFeatures => FeatureFlags.ChecksFeature;

        /// <summary>
        /// Constant -1, independent of the injected Features.
        /// </summary>
        public int MaxSearchResultsCount => -1;
    }
}
