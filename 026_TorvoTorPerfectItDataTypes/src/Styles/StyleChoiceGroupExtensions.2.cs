/*
 * Extension helpers for maps from style choice groups to lists of style choices. They detect the
 * legacy single-group form and flatten a map into its choices or into group-choice pairs, keeping
 * the map's key order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;
using Math = System.Math;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    public static class StyleChoiceGroupExtensions
    {
        /// <summary>
        /// An empty map gives false because HeadOrNone returns None. The result is true only for a
        /// single key equal to StyleChoiceGroup.Empty.
        /// </summary>
        public static bool IsLegacyStyleChoicesGroup(this Map<StyleChoiceGroup, Lst<StyleChoice>> styleChoices)
        {
            return styleChoices.Count <= 1 && styleChoices.Keys.HeadOrNone().Match(a => a == StyleChoiceGroup.Empty, () => false);
        }

        /// <summary>
        /// Cast is lazy, so an element that is not a StyleChoiceGroup throws while Count enumerates
        /// inside the try, and the method returns false. A null sequence also returns false.
        /// </summary>
        public static bool IsLegacyStyleChoicesGroup(this IEnumerable keys)
        {
            try
            {
                var list = toSeq(keys.Cast<StyleChoiceGroup>());

                return list.Count() == 1 && list.First() == StyleChoiceGroup.Empty;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Compares the type exactly with typeof(StyleChoiceGroup).
        /// </summary>
        public static bool IsStyleChoiceGroup(this System.Type type)
        {
            return type == typeof(StyleChoiceGroup);
        }

        public static IEnumerable<T> FlattenValues<T>(this IEnumerable<Lst<T>> wrapped)
        {
            return wrapped.Bind(a => a.AsEnumerable());
        }

        public static IEnumerable<StyleChoice> FlattenValues(this Map<StyleChoiceGroup, Lst<StyleChoice>> wrapped)
        {
            return wrapped.Values.FlattenValues();
        }

        public static IEnumerable<(StyleChoiceGroup StyleChoiceGroup, StyleChoice StyleChoice)> Flatten(this Map<StyleChoiceGroup, Lst<StyleChoice>> wrapped)
        {
            // Each key's pairs are appended after the accumulator, so the output follows the map's
            // key order and then each list's order.
            return wrapped.Fold(Seq<(StyleChoiceGroup, StyleChoice)>.Empty, (a, b) => Flatten(b).Apply(a.Concat));
        }

        public static IEnumerable<(StyleChoiceGroup StyleChoiceGroup, StyleChoice StyleChoice)> Flatten(this (StyleChoiceGroup StyleChoiceGroup, Lst<StyleChoice> StyleChoices) value)
        {
            // Pairs every choice with the group, so an empty list yields no tuples.
            return value.Item2.Map(a => (Item1: value.Item1, Item2: a));
        }
    }
}
