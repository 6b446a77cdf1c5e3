/*
 * Converts a legacy StyleDefinition into data for one check. The check type is normalized first,
 * and its rules are turned into style items. Those items then become either StyleResults via
 * StyleResultsConverter or a Bespoke holding settings, find-replace pairs and excluded words.
 * Items flagged IgnoreWord go only to the exclude list.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
	/// <summary>
	/// Extension methods to support conversion to Style DataTypes Bespoke and StyleResults type.
	/// </summary>
	public static class StyleDefinitionLegacyExtensions
	{
		public static Option<StyleResults> GetStyleResultsForCheck(this StyleDefinition style, CheckType checkType)
		{
			var adjustedCheckType = checkType.NormalizeAbbrevCheckType();

			return StyleResultsConverter.ToStyleResults(style, adjustedCheckType);
		}


		public static Bespoke GetBespoke(this StyleDefinition style, CheckType checkType)
		{
			var adjustedCheckType = checkType.NormalizeAbbrevCheckType();

			// Materialized once so the exclude list and both builders reuse the same items instead
			// of re-enumerating the rules.
			var styleItems = style.GetStyleItems(adjustedCheckType).ToList();
			// Exclusions are not gated by any check-type flag, so every check type gets its
			// ignored words, trimmed.
			var exclude = styleItems.Where(x => x.IgnoreWord).Select(x => x.SearchFor.Trim()).ToList();
			var settings = adjustedCheckType.BuildStyleSettings(styleItems);
			var findReplaces = adjustedCheckType.BuildFindReplaces(styleItems);

			return new Bespoke
			{
				Settings = settings, FindReplace = findReplaces, Exclude = exclude
			};
		}

		public static IEnumerable<StyleItem> GetStyleItems(this StyleDefinition style, CheckType checkType)
		{
			return style.Rules.ToStyleItems(checkType.Id);
		}

		private static List<StyleSetting> BuildStyleSettings(this CheckType checkType, IEnumerable<StyleItem> styleItems)
		{
			var settings = new List<StyleSetting>();

			// Cleanup yields settings even when GenerateStyleSettings is false; otherwise the
			// empty list is returned.
			if (checkType == CheckTypes.Cleanup || checkType.GenerateStyleSettings)
			{
				// Items with a description become settings, minus that preference name (compared
				// case-insensitively). An ADVANCED item is dropped only when its description and
				// test name resolve to the same check type.
				settings = styleItems
					.Where(item => !item.IgnoreWord && !string.IsNullOrEmpty(item.StyleRuleDescription) &&
					             item.StyleRulePreferenceName.ToLower() != "New in PerfectIt 2.0".ToLower())
					.Where(item => item.SectionToDisplay.ToUpper() != "ADVANCED" ||
					              CheckTypes.GetByDisplayName(item.StyleRuleDescription.Trim()) !=
					              CheckTypes.GetByDisplayName(item.TestName.Trim()))
					.Select(x => (StyleSetting) x).ToList();
			}

			return settings;
		}

		private static List<StyleFindReplace> BuildFindReplaces(this CheckType checkType, IEnumerable<StyleItem> styleItems)
		{
			var findReplaces = new List<StyleFindReplace>();
			if (checkType.GenerateStyleFindReplace)
			{
				// Complements the settings filter: non-ignored items without a description are the
				// find-replace pairs.
				findReplaces = styleItems.Where(x => !x.IgnoreWord && string.IsNullOrEmpty(x.StyleRuleDescription))
					.Select(x => (StyleFindReplace) x).ToList();
			}

			return findReplaces;
		}
	}
}
