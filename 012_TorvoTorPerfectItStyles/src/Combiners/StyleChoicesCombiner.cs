/*
 * Merges the style choices of a root style and an additional style into a combined style, one
 * check type at a time. Combine folds over every check type and passes the combined definition
 * through GetChoicesMap. For each check, GetChoicesMap reads both styles' choices, builds change
 * maps with StyleChoicesMapHelpers, and writes the merged group-to-choices map back.
 */
using System;

using Failure = TorvoTor.DataTypes.Failure;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Comparers;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;

using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
	public static class StyleChoicesCombiner
	{
		/// <summary>
		/// Searches the list for an entry whose choice matches the given choice on search terms. On
		/// a match, the choice becomes the rule picked from the pair; otherwise it is kept as is.
		/// The given entry's group is kept either way.
		/// </summary>
		private static Func<Lst<(StyleChoiceGroup, StyleChoice)>, (StyleChoiceGroup, StyleChoice), (StyleChoiceGroup, StyleChoice)> _findChoice =
			(x, y) =>
				x.Find(z => StyleRuleComparer.MatchSearchTerms(z.Item2, y.Item2))
					.Match(
						z => (y.Item1, StyleRuleHelpers.GetChosenRuleAndDetailedExplanation(y.Item2, z.Item2)),
						() => (y.Item1, y.Item2));

		public static Either<Failure, StyleDefinition> Combine(
			StyleDefinition rootStyle,
			StyleDefinition additionalStyle,
			StyleDefinition combinedStyle)
		{
			// A style cannot be combined with itself, so this is rejected before any check is
			// folded.
			if (rootStyle.Id == additionalStyle.Id)
				return Failure.New("The style to combine is the same as the root style.  Selected a different combining style.");

			var checkIds = CheckTypes.All;

			return
				checkIds
					.Fold(
						combinedStyle,
						(x, y) =>
							GetChoicesMap(x, rootStyle, additionalStyle, y));
		}

		private static StyleDefinition GetChoicesMap(
			this StyleDefinition x,
			StyleDefinition y,
			StyleDefinition z,
			CheckType checkId)
		{
			var yChoices = PreferenceListExtensions.FindStyleRules(y, checkId.Id).Choices;
			var zChoices = PreferenceListExtensions.FindStyleRules(z, checkId.Id).Choices;

			// When the two choice maps compare equal there is nothing to merge, so the additional
			// style's choices are stored unchanged.
			if (yChoices == zChoices)
				return StyleDefinitionRuleHelpers.Add(x, checkId.Id, zChoices);

			var (xSame, yDiff) =
				GetStyleChoicesChangesMap(
					yChoices,
					zChoices);

			var (first, second, third) =
				StyleChoicesMapHelpers.GetStyleChoicesChangesMap(
					xSame,
					yDiff,
					GetComparer(checkId),
					_findChoice);

			// The maps are merged in this order, so within one group the third map's choices come
			// first and the first map's choices come last.
			var maps = List(third, second, first);

			var rules = Map<StyleChoiceGroup, Lst<StyleChoice>>();
			foreach (var map in maps)
				foreach (var (pair, changes) in map)
					rules =
						rules.AddOrUpdate(
							pair,
							existing => existing.AddRange(changes),
							() => changes);

			return StyleDefinitionRuleHelpers.Add(x, checkId.Id, rules);
		}

		// CapOfPhrases and ConfusedWords compare on the replace terms,
		// all other checks compare on the search terms.
		private static Func<StyleChoice, StyleChoice, bool> GetComparer(CheckType checkId)
		{
			if (checkId == CheckTypes.CapOfPhrases || checkId == CheckTypes.ConfusedWords)
				return StyleRuleComparer.MatchReplaceTerms;

			return StyleRuleComparer.MatchSearchTerms;
		}

		private static (
			Map<StyleChoiceGroup, Lst<StyleChoice>> xSame,
			Map<StyleChoiceGroup, Lst<StyleChoice>> yDiff)
			GetStyleChoicesChangesMap(
				Map<StyleChoiceGroup, Lst<StyleChoice>> x,
				Map<StyleChoiceGroup, Lst<StyleChoice>> y)
		{
			var changes =
				StyleChoicesMapHelpers.GetStyleChoicesChangesMap(
					x,
					y,
					StyleCombinerValidators.CheckConflictingSearchReplaceTerms,
					null);

			// Only the first map from the helper is kept, and the second slot is just y,
			// unchanged.
			return (changes.Item1, y);
		}
	}
}
