/*
 * Equality predicates and list filters used when comparing a root style with an additional one.
 * Search and replace terms are compared after trimming, ordinally and ignoring case. Options,
 * global settings and fine-tunings are compared by key, and custom options by a normalized key.
 * GetChanges and GetMissing accept any of these predicates and split an additional list by whether
 * each item has a match in the root list.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Styles.Comparers
{
  public static class StyleRuleComparer
  {
    public static bool MatchSearchTerms(StyleChoice root, StyleChoice additional) =>
      StyleRuleComparer.MatchTerms(root.SearchTerms.Map(term => term.Value.Trim()), additional.SearchTerms.Map(term => term.Value.Trim()));

    public static bool MatchReplaceTerms(StyleChoice root, StyleChoice additional) =>
      StyleRuleComparer.MatchTerms(root.ReplaceTerms.Map(term => term.Value.Trim()), additional.ReplaceTerms.Map(term => term.Value.Trim()));

    /// <summary>
    /// Lists match only when they have the same count and the same terms in the same order. After
    /// trimming, [" a", "B"] equals ["A", "b "], but ["a", "b"] does not equal ["b", "a"].
    /// </summary>
    private static bool MatchTerms(
      LanguageExt.Lst<string> rootTerms,
      LanguageExt.Lst<string> additionalTerms) =>
      ListExtensions.SequenceEqual(rootTerms, (IEnumerable<string>) additionalTerms, (IEqualityComparer<string>) StringComparer.OrdinalIgnoreCase);

    public static bool MatchStyleOptionKeys(StyleOption root, StyleOption additional) =>
      root.Key == additional.Key;

    public static bool MatchStyleCustomOptions(
      StyleCustomOption root,
      StyleCustomOption additional) =>
      string.Equals(StyleRuleComparer.PrepareCustomOptionKey(root), StyleRuleComparer.PrepareCustomOptionKey(additional), StringComparison.OrdinalIgnoreCase);

    public static bool MatchStyleCustomOptionsKeys(
      StyleCustomOption root,
      StyleCustomOption additional) =>
      string.Equals(StyleRuleComparer.PrepareCustomOptionKey(root), StyleRuleComparer.PrepareCustomOptionKey(additional), StringComparison.OrdinalIgnoreCase);

    public static bool MatchGlobalSettings(StyleGlobalSetting root, StyleGlobalSetting additional) =>
      root.Key == additional.Key;

    /// <summary>
    /// Trims the key, then keeps only ASCII letters: " Max-Length 2 " becomes "MaxLength". Keys
    /// that differ only in spacing, digits or punctuation therefore compare equal, and accented
    /// letters are dropped as well.
    /// </summary>
    public static string PrepareCustomOptionKey(StyleCustomOption customOption)
    {
      Func<string, string> trim = x => x.Trim();
      Func<string, string> removePipes = x => Regex.Replace(x, "\\|", string.Empty);
      Func<string, string> removeNonLetters = x => Regex.Replace(x, "[^a-zA-Z]", "");
      string key = trim(customOption.Key.Value);
      key = removeNonLetters(key);
      key = key.Contains("|") ? removePipes(key) : key;
      return key;
    }

    public static bool MatchStyleFineTuning(StyleFineTuning root, StyleFineTuning additional) =>
      root.Key == additional.Key;

    /// <summary>
    /// Keeps the additional items that have a root match, in the order of the additional list;
    /// matchFunc receives the root item first. With root [A, B] and additional [B, C] matched by
    /// key, the result is [B].
    /// </summary>
    public static LanguageExt.Lst<T> GetChanges<T>(LanguageExt.Lst<T> root, LanguageExt.Lst<T> additional, Func<T, T, bool> matchFunc) =>
      additional.Filter(x => root.Find(y => matchFunc(y, x)).IsSome);

    /// <summary>
    /// The complement of GetChanges: with the same inputs the result is [C], the additional items
    /// that have no root counterpart.
    /// </summary>
    public static LanguageExt.Lst<T> GetMissing<T>(LanguageExt.Lst<T> root, LanguageExt.Lst<T> additional, Func<T, T, bool> matchFunc) =>
      additional.Filter(x => root.Find(y => matchFunc(y, x)).IsNone);
  }
}
