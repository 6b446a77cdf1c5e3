/*
 * Answers the feature questions of IFeaturesService for PowerPoint. Apart from the Features value
 * handed to the constructor or to New, every member returns a static list or a constant, so two
 * instances differ only in their Features. The flags expose checks, reports and case-sensitive
 * regex matching, and editorial-comment regexes are switched off.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes.Options;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;

using LanguageExt;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Configuration
{
	/// <summary>
	/// Provides information about available checks, tasks and reports.
	/// </summary>
	public class PowerPointFeaturesService : IFeaturesService
	{


		/// <summary>
		/// Default checks to be displayed in check picker
		/// </summary>
		private static readonly Seq<CheckType> defaultChecks = Seq(
			HyphenationSpaces,
			HyphenationWords,
			EnDashHyphens,
			EnDashSpaces,
			PreferredSpelling,
			TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.IntlSpelling,
			TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Accents,
			NumCharacters,

			CommonTypos,
			WarningWords,
			Contractions,
			TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CompoundWords,
			Ellipses.CheckType,
			TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CompoundWords,

			AbbrevInTwoForms,
			AbbrevWithTwoDefinitions,
			AbbrevUsedBeforeDefinition,
			AbbrevDefinedTwice,
			AbbrevWithoutDefinitions,
			AbbrevNotUsed,
			AbbrevUsedOnlyOnce,

			BulletCapWithinAList,
			BulletPuncWithinAList,
			CapWithinANoList,
			PuncWithinANoList
		);

		/// <summary>
		/// Only these three option categories are offered; the list is shared by every instance.
		/// </summary>
		private static readonly Seq<OptionCategoryType> availableOptions = Seq(
			OptionCategoryTypes.Tests,
			OptionCategoryTypes.Sections,
			OptionCategoryTypes.Styles);

		/// <summary>
		/// Stores the argument as given without a null check; Features has no setter, so it stays
		/// fixed for the life of the instance.
		/// </summary>
		public PowerPointFeaturesService(Features features)
		{
			Features = features;
		}

		/// <summary>
		/// Factory equivalent to the constructor, usable where a method group is needed rather than
		/// a constructor call.
		/// </summary>
		public static PowerPointFeaturesService New(Features features)
		{
			return new PowerPointFeaturesService(features);
		}

		/// <summary>
		/// Currently excluded from PowerPoint functionality
		/// </summary>
		public bool IncludeEditorialCommentsRegex => false;

		public Features Features { get; }

		public Seq<CheckType> DefaultChecks => defaultChecks;

		public Seq<OptionCategoryType> AvailableOptions => availableOptions;

		/// <summary>
		/// The value is rebuilt on each read by OR-ing three flags, so a test for any flag outside
		/// these three finds it unset.
		/// </summary>
		public FeatureFlags AvailableFeatures =>
			FeatureFlags.Checks |
			FeatureFlags.Reports |
			FeatureFlags.CaseSensitiveRegexMatching;

		// For safe measure, and PowerPoint is unlikely to crash or slow down from large results
		public int MaxSearchResultsCount => -1;
	}
}
