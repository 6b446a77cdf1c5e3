/*
 * Supplies the matching predicates used when merging style parts. Search and replace term lists
 * match when their trimmed terms are equal in the same order, ignoring case. Options, global
 * settings and fine tuning match on Key equality, while custom options match on a normalised key.
 * GetChanges and GetMissing split an additional list into the items that do or do not have a match
 * in a root list under such a predicate.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Comparers
{
	public static class StyleRuleComparer
	{
		public static Boolean MatchSearchTerms(StyleChoice root, StyleChoice additional) =>
			MatchTermLists(root.SearchTerms.Map(x => x.Value.Trim()),
			               additional.SearchTerms.Map(x => x.Value.Trim()));

		public static Boolean MatchReplaceTerms(StyleChoice root, StyleChoice additional) =>
			MatchTermLists(root.ReplaceTerms.Map(x => x.Value.Trim()),
			               additional.ReplaceTerms.Map(x => x.Value.Trim()));

		/// <summary>
		/// SequenceEqual needs equal length and order: ["a","B"] matches ["A","b"], but ["B","a"]
		/// does not.
		/// </summary>
		static Boolean MatchTermLists(Lst<string> x, Lst<string> y) =>
			System.Linq.Enumerable.SequenceEqual<string>(x, y, StringComparer.OrdinalIgnoreCase);

		public static Boolean MatchStyleOptionKeys(StyleOption root, StyleOption additional) =>
			root.Key == additional.Key;

		public static Boolean MatchStyleCustomOptions(StyleCustomOption root, StyleCustomOption additional) =>
			PrepareCustomOptionKey(root)
				.Equals(PrepareCustomOptionKey(additional), StringComparison.OrdinalIgnoreCase);

		/// <summary>
		/// Gives the same result as MatchStyleCustomOptions.
		/// </summary>
		public static Boolean MatchStyleCustomOptionsKeys(StyleCustomOption root, StyleCustomOption additional) =>
			PrepareCustomOptionKey(root)
				.Equals(PrepareCustomOptionKey(additional), StringComparison.OrdinalIgnoreCase);

		public static Boolean MatchGlobalSettings(StyleGlobalSetting root, StyleGlobalSetting additional) =>
			root.Key == additional.Key;

		/// <summary>
		/// Example: " Checks.PunctuationStyle.Comma " trims to "Checks.PunctuationStyle.Comma",
		/// becomes "Checks.StyleComma", and since a dot remains the greedy pattern drops everything
		/// through the last dot, giving "StyleComma".
		/// </summary>
		public static String PrepareCustomOptionKey(StyleCustomOption customOption)
		{
			Func<String, String> stringTrim = x => x.Trim();
			Func<String, String> stringRemove = x => Regex.Replace(x, @".+\.", String.Empty);
			Func<String, String> stringStrip = x => Regex.Replace(x, @"PunctuationStyle\.", "Style");
			String value = stringTrim(customOption.Key.Value);
			// Done before the dot removal so "PunctuationStyle." survives as the "Style" prefix
			// instead of being cut off with the qualifier.
			value = stringStrip(value);
			value = value.Contains(".") ? stringRemove(value) : value;
			return value;
		}

		public static Boolean MatchStyleFineTuning(StyleFineTuning root, StyleFineTuning additional) =>
			root.Key == additional.Key;

		/// <summary>
		/// Keeps additional items, in their own order, that match some root item; matchFunc gets
		/// the root item first.
		/// </summary>
		public static Lst<T> GetChanges<T>(this Lst<T> root, Lst<T> additional, Func<T, T, Boolean> matchFunc) =>
			additional.Filter(x => root.Find(y => matchFunc(y, x)).IsSome);

		/// <summary>
		/// Complement of GetChanges: additional items with no match in root.
		/// </summary>
		public static Lst<T> GetMissing<T>(this Lst<T> root, Lst<T> additional, Func<T, T, Boolean> matchFunc) =>
			additional.Filter(x => root.Find(y => matchFunc(y, x)).IsNone);
	}

	public class UniqueIdComparer<T> : System.Collections.Generic.IEqualityComparer<T>
	{
		/// <summary>
		/// The UniqueId is resolved at run time, so T must expose a UniqueId member or a binder
		/// exception follows. Two nulls compare equal.
		/// </summary>
		public Boolean Equals(T x, T y) =>
			((dynamic)x)?.UniqueId == ((dynamic)y)?.UniqueId;

		/// <summary>
		/// Hashes the UniqueId value itself, so items equal under Equals produce the same hash.
		/// </summary>
		public Int32 GetHashCode(T obj) =>
			((dynamic)obj)?.UniqueId.GetHashCode();
	}
}
