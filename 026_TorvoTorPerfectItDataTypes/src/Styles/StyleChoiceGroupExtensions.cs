/*
 * Detects whether a map from StyleChoiceGroup to StyleChoice lists uses only the single legacy
 * group (StyleChoiceGroup.Empty), and flattens such a map into plain choices or (group, choice)
 * pairs, keeping map order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    public static class StyleChoiceGroupExtensions
    {
        /// <summary>
        /// An empty map gives None and so false; a single key counts only if it equals Empty by
        /// value, since == calls Equals.
        /// </summary>
        public static bool IsLegacyStyleChoicesGroup(this Map<StyleChoiceGroup, Lst<StyleChoice>> styleChoices) =>
            styleChoices.Count <= 1 &&
                styleChoices.Keys.HeadOrNone().Match(a => a == StyleChoiceGroup.Empty, () => false);

        public static bool IsLegacyStyleChoicesGroup(this IEnumerable keys)
        {
            try
            {
                // A key that is not a StyleChoiceGroup throws once the sequence is enumerated, and
                // the catch turns that into false; unlike the map overload, an empty input is not
                // legacy.
                var seq = keys.Cast<StyleChoiceGroup>().ToSeq();

                return seq.Count() == 1 && seq.First() == StyleChoiceGroup.Empty;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsStyleChoiceGroup(this Type type) => type == typeof(StyleChoiceGroup);

        public static IEnumerable<T> FlattenValues<T>(this IEnumerable<Lst<T>> wrapped) =>
            wrapped.Bind(a => a);

        public static IEnumerable<StyleChoice> FlattenValues(this Map<StyleChoiceGroup, Lst<StyleChoice>> wrapped) =>
            wrapped.Values.FlattenValues();

        /// <summary>
        /// Folds from an empty Seq, appending each entry's pairs, e.g. {g1:[a,b], g2:[c]} gives
        /// (g1,a),(g1,b),(g2,c).
        /// </summary>
        public static IEnumerable<(StyleChoiceGroup, StyleChoice)> Flatten(this Map<StyleChoiceGroup, Lst<StyleChoice>> wrapped) =>
            ((IEnumerable<(StyleChoiceGroup, Lst<StyleChoice>)>)wrapped).Fold(LanguageExt.Seq<(StyleChoiceGroup, StyleChoice)>.Empty, (a, b) => b.Flatten().Apply(a.Concat));

        public static IEnumerable<(StyleChoiceGroup, StyleChoice)> Flatten(this (StyleChoiceGroup, Lst<StyleChoice>) value) =>
            value.Item2.Map(a => (value.Item1, a));
    }
}
