/*
 * Gives fresh unique ids to entries that repeat a key within a style definition. The repeated keys
 * are global setting keys, custom check ids, and the rule choice search terms and option, custom
 * option and fine-tuning keys within each rule. RemoveDuplicates picks every entry after the first
 * of each repeated key. A ReplaceDuplicate loop then adds a copy with a new id and removes the
 * original, leaving the key itself unchanged. Global settings are handled first, then custom
 * checks, then every rule's four collections in turn. Each step feeds its rebuilt definition into
 * the next.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using LanguageExt;

using static LanguageExt.Prelude;

using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.Styles.Combiners
{
	public static class DuplicateUniqueIdTransform
	{
		/// <summary>
		/// Always returns Right, so callers never see a Failure from this transform.
		/// </summary>
		public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
			=> Right<Failure, StyleDefinition>(
				style
					.ReplaceDuplicateGlobalSettings()
					.ReplaceDuplicateCustomChecks()
					.ReplaceDuplicateRuleChoices()
				);

		private static StyleDefinition ReplaceDuplicateGlobalSettings(this StyleDefinition a)
			=> a.GlobalSettings.GroupBy(x => x.Key).RemoveDuplicates().ReplaceDuplicate(a);

		private static StyleDefinition ReplaceDuplicateCustomChecks(this StyleDefinition a)
			=> a.CustomChecks.GroupBy(x => x.CheckId).RemoveDuplicates().ReplaceDuplicate(a);

		/// <summary>
		/// Rules are folded with the definition as the accumulator. Each rule's duplicates are
		/// taken from that rule as it was in the incoming definition, but the replacements are
		/// applied to the accumulated result.
		/// </summary>
		private static StyleDefinition ReplaceDuplicateRuleChoices(this StyleDefinition a) =>
			a.Rules.Fold(a, (s, rule) => s.ReplaceDuplicateRuleChoices(rule.Item1, rule.Item2)
				.ReplaceDuplicateRuleOptions(rule.Item1, rule.Item2)
				.ReplaceDuplicateRuleCustomOptions(rule.Item1, rule.Item2)
				.ReplaceDuplicateRuleFineTuning(rule.Item1, rule.Item2));

		private static StyleDefinition ReplaceDuplicateRuleChoices(this StyleDefinition a, CheckId checkId, StyleRules rule)
			=> rule.Choices.GroupBy(x => x.SearchTerms).RemoveDuplicates().ReplaceDuplicate(checkId, a, (c, s) => c.WithUID(s), (s, i, c) => s.RemoveChoice(i, c), (s, i, c) => s.AddChoices(i, c));

		private static StyleDefinition ReplaceDuplicateRuleOptions(this StyleDefinition a, CheckId checkId, StyleRules rule)
			=> rule.Options.GroupBy(x => x.Key).RemoveDuplicates().ReplaceDuplicate(checkId, a, (c, s) => c.WithUID(s), (s, i, c) => s.RemoveOption(i, c), (s, i, c) => s.AddOptions(i, c));

		private static StyleDefinition ReplaceDuplicateRuleCustomOptions(this StyleDefinition a, CheckId checkId, StyleRules rule)
			=> rule.CustomOptions.GroupBy(x => x.Key).RemoveDuplicates().ReplaceDuplicate(checkId, a, (c, s) => c.WithUID(s), (s, i, c) => s.RemoveCustomOption(i, c), (s, i, c) => s.AddCustomOptions(i, c));

		private static StyleDefinition ReplaceDuplicateRuleFineTuning(this StyleDefinition a, CheckId checkId, StyleRules rule)
			=> rule.FineTuning.GroupBy(x => x.Key).RemoveDuplicates().ReplaceDuplicate(checkId, a, (c, s) => c.WithUID(s), (s, i, c) => s.RemoveFineTuning(i, c), (s, i, c) => s.AddFineTunings(i, c));

		/// <summary>
		/// The duplicates enumerated here come from the GlobalSettings of the definition first
		/// passed in, not from z as it is rebuilt.
		/// </summary>
		private static StyleDefinition ReplaceDuplicate(this IEnumerable<StyleGlobalSetting> a, StyleDefinition z)
		{
			foreach (var item in a)
			{
				// The new id is asked of z after the previous replacement has been added, so each
				// copy's id is computed from the definition as it then stands.
				var setting = item.WithUpdatedUID(z);

				z = z.With(globalSettings: z.GlobalSettings.Add(setting));

				// The copy is added and then the original is removed, so the entry keeps its key
				// and content but ends up with a new id.
				z = z.With(globalSettings: z.GlobalSettings.Remove(item));
			}

			return z;
		}

		private static StyleDefinition ReplaceDuplicate(this IEnumerable<StyleCustomCheck> a, StyleDefinition z)
		{
			foreach (var item in a)
			{
				var check = item.WithUpdatedUID(z);

				z = z.With(customChecks: z.CustomChecks.Add(check));

				z = z.With(customChecks: z.CustomChecks.Remove(item));
			}

			return z;
		}

		/// <summary>
		/// The makeUnique, remove and add delegates let one loop serve choices, options, custom
		/// options and fine-tuning, which share no common type.
		/// </summary>
		private static StyleDefinition ReplaceDuplicate<T>(this IEnumerable<T> a, CheckId checkId, StyleDefinition z, Func<T, StyleDefinition, T> makeUnique, Func<StyleDefinition, CheckId, T, StyleDefinition> remove, Func<StyleDefinition, CheckId, Lst<T>, StyleDefinition> add)
		{
			// Works the same as the non-generic overloads, except that the entries belong to the
			// rule under checkId and are changed through the supplied delegates.
			foreach (var i in a)
			{
				var item = makeUnique(i, z);

				// The add delegate takes a list, so the single copy is wrapped in a one-element
				// list.
				z = add(z, checkId, List(item));

				z = remove(z, checkId, i);
			}

			return z;
		}

		private static StyleGlobalSetting WithUpdatedUID(this StyleGlobalSetting a, StyleDefinition z)
			=> new StyleGlobalSetting(a.Key, a.Value, a.Comment, a.Notes, a.Hidden, StyleUniqueId.New(z.GetNextUID()));

		private static StyleCustomCheck WithUpdatedUID(this StyleCustomCheck a, StyleDefinition z)
			=> new StyleCustomCheck(a.CheckId, a.Name, a.Description, a.ParentCheck, a.Notes, a.Hidden, StyleUniqueId.New(z.GetNextUID()));

		private static StyleChoice WithUID(this StyleChoice a, StyleDefinition z)
			=> new StyleChoice(a.SearchTerms, a.ReplaceTerms, a.Comment, a.CaseSensitiveFind, a.CaseSensitiveReplace, a.Ignore, a.Notes, a.Hidden, StyleUniqueId.New(z.GetNextUID()));

		private static StyleOption WithUID(this StyleOption a, StyleDefinition z)
			=> new StyleOption(a.Key, a.Value, a.Comment, a.Notes, a.Hidden, StyleUniqueId.New(z.GetNextUID()));

		private static StyleCustomOption WithUID(this StyleCustomOption a, StyleDefinition z)
			=> new StyleCustomOption(a.Key, a.Value, a.Comment, a.Notes, a.Hidden, StyleUniqueId.New(z.GetNextUID()));

		private static StyleFineTuning WithUID(this StyleFineTuning a, StyleDefinition z)
			=> new StyleFineTuning(a.Key, a.Value, a.Comment, a.Notes, a.Hidden, StyleUniqueId.New(z.GetNextUID()));

		/// <summary>
		/// Keeps groups with more than one entry and drops the first entry of each. For example,
		/// keys A, A, B, A yield the second and third A entries, while B yields nothing.
		/// </summary>
		private static IEnumerable<T> RemoveDuplicates<T>(this IEnumerable<IGrouping<string, T>> a)
			=> a.Where(x => x.Count() > 1).SelectMany(x => x.Skip(1));
	}
}
