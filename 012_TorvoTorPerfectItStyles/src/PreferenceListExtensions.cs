/*
 * Builds immutable LanguageExt lists of style rules. Each add method takes the candidate that Find
 * returns for a predicate and adds either that candidate, a default, or the result of
 * StyleRuleHelpers combining the two. Separate lookups map check types and option keys to their
 * preference lists. The three preference-aware add methods share one rule: when the found item's
 * preference differs from the default's and contains one of the given names, the default takes
 * first place. With no match, every add method returns its input list unchanged, and the lookups
 * fall back to empty values instead of failing.
 */
using System;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;

/// <summary>
/// Adds chosen style rules to rule lists and looks up the preferences that apply to check types.
/// </summary>
internal static class PreferenceListExtensions {

	/// <summary>
	/// Both the default and the found item are mapped through preferenceSelector for the same
	/// checkType before they are compared. For example, with preferenceNames ["US"], a found
	/// preference that differs from the default's and contains "US" makes the default the added
	/// item. If the two preferences are equal, or no name matches, the found item is added instead.
	/// </summary>
	public static Lst<T> AddPreferredItem<T>(this Lst<T> items, CheckType checkType, T defaultItem, Lst<T> candidates, Lst<string> preferenceNames, Func<T, bool> predicate, Func<CheckType, T, CheckPreferenceType> preferenceSelector)
	{
		// This is reassigned inside the IfSome callback, because Lst.Add returns a new list. When
		// nothing matches it stays as the original items.
		var result = items;
		ListExtensions.Find(candidates, predicate).IfSome(found =>
		{
			var defaultPreference = preferenceSelector(checkType, defaultItem);
			var foundPreference = preferenceSelector(checkType, found);
			// Equal preferences short-circuit the name test, so the found item is kept.
			result = foundPreference != defaultPreference && ListExtensions.Any(preferenceNames, name => foundPreference.Value.Value.Contains(name))
				? result.Add(defaultItem)
				: result.Add(found);
		});
		return result;
	}

	/// <summary>
	/// Unlike the methods around it, this compares no preferences. A match is always combined with
	/// rule, with the match passed first. No match returns rules unchanged.
	/// </summary>
	public static Lst<StyleFineTuning> AddChosenRuleIfFound(this Lst<StyleFineTuning> rules, StyleFineTuning rule, Lst<StyleFineTuning> candidates, Func<StyleFineTuning, bool> predicate) =>
		ListExtensions.Find(candidates, predicate).Match(
			found => rules.Add(StyleRuleHelpers.GetChosenRuleAndDetailedExplanation(found, rule)),
			() => rules);

	/// <summary>
	/// This makes the same decision as AddPreferredItem, but it adds the helper's combination of
	/// both items. The argument order encodes the choice: the item AddPreferredItem would add goes
	/// first.
	/// </summary>
	public static Lst<StyleOption> AddChosenStyleOption(this Lst<StyleOption> options, CheckType checkType, StyleOption defaultOption, Lst<StyleOption> candidates, Lst<string> preferenceNames, Func<StyleOption, bool> predicate, Func<CheckType, StyleOption, CheckPreferenceType> preferenceSelector)
	{
		var result = options;
		ListExtensions.Find(candidates, predicate).IfSome(found =>
		{
			var defaultPreference = preferenceSelector(checkType, defaultOption);
			var foundPreference = preferenceSelector(checkType, found);
			var chosen = foundPreference != defaultPreference && ListExtensions.Any(preferenceNames, name => foundPreference.Value.Value.Contains(name))
				? StyleRuleHelpers.GetChosenRuleAndDetailedExplanation(defaultOption, found)
				: StyleRuleHelpers.GetChosenRuleAndDetailedExplanation(found, defaultOption);
			result = result.Add(chosen);
		});
		return result;
	}

	/// <summary>
	/// Mirrors AddChosenStyleOption for custom options, so keep the two in step when changing the
	/// selection rule.
	/// </summary>
	public static Lst<StyleCustomOption> AddChosenCustomOption(this Lst<StyleCustomOption> options, CheckType checkType, StyleCustomOption defaultOption, Lst<StyleCustomOption> candidates, Lst<string> preferenceNames, Func<StyleCustomOption, bool> predicate, Func<CheckType, StyleCustomOption, CheckPreferenceType> preferenceSelector)
	{
		var result = options;
		ListExtensions.Find(candidates, predicate).IfSome(found =>
		{
			var defaultPreference = preferenceSelector(checkType, defaultOption);
			var foundPreference = preferenceSelector(checkType, found);
			var chosen = foundPreference != defaultPreference && ListExtensions.Any(preferenceNames, name => foundPreference.Value.Value.Contains(name))
				? StyleRuleHelpers.GetChosenRuleAndDetailedExplanation(defaultOption, found)
				: StyleRuleHelpers.GetChosenRuleAndDetailedExplanation(found, defaultOption);
			result = result.Add(chosen);
		});
		return result;
	}

	/// <summary>
	/// Only compound words, italics and superscript have style-level preference lists. Every other
	/// check type gets an empty list.
	/// </summary>
	public static Lst<CheckPreferenceType> GetPreferencesForCheckType(CheckType checkType)
	{
		if (checkType == CheckTypes.CompoundWords)
			return CheckPreferenceTypes.CompoundWordsStylePreferences;
		if (checkType == CheckTypes.Italics)
			return CheckPreferenceTypes.ItalicsStylePreferences;
		if (checkType == CheckTypes.Superscript)
			return CheckPreferenceTypes.SuperscriptStylePreferences;

		return Lst<CheckPreferenceType>.Empty;
	}

	/// <summary>
	/// For those three check types, optionKey is ignored and the check-wide list is returned.
	/// </summary>
	public static Lst<CheckPreferenceType> GetPreferencesForCheckOption(CheckType checkType, CheckOptionTypeKey optionKey)
	{
		if (checkType == CheckTypes.CompoundWords)
			return CheckPreferenceTypes.CompoundWordsStylePreferences;
		if (checkType == CheckTypes.Italics)
			return CheckPreferenceTypes.ItalicsStylePreferences;
		if (checkType == CheckTypes.Superscript)
			return CheckPreferenceTypes.SuperscriptStylePreferences;

		// Any exception from looking up the option or reading its preferences becomes an empty
		// list.
		try {
			return checkType.Options.FromKey(optionKey).Preferences;
		}
		catch (Exception) {
			return Lst<CheckPreferenceType>.Empty;
		}
	}

	/// <summary>
	/// Returns StyleRules.Empty when the definition holds no rules for check, so callers get a
	/// value without Option handling.
	/// </summary>
	public static StyleRules FindStyleRules(this StyleDefinition definition, CheckId check)
	{
		return definition.Rules.Find(check).IfNone(StyleRules.Empty);
	}
}
