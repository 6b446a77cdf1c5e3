/*
 * Read-only view of the enabled features: the flag set, the feature pack, the default checks, the
 * option categories, the editorial-comments switch and a cap on search results.
 */
namespace TorvoTor.PerfectIt.Core
{
	using LanguageExt;
	using TorvoTor.PerfectIt.Core.DataTypes.Options;
	using TorvoTor.PerfectIt.DataTypes.Checks;

	public interface IFeaturesService
	{
		bool IncludeEditorialCommentsRegex { get; }
		TorvoTor.PerfectIt.DataTypes.FeaturePacks.Features Features { get; }
		Seq<CheckType> DefaultChecks { get; }
		Seq<OptionCategoryType> AvailableOptions { get; }
		FeatureFlags AvailableFeatures { get; }
		int MaxSearchResultsCount { get; }
	}
}
