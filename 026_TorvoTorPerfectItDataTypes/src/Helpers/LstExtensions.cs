/*
 * Compares and updates immutable lists. AddOrSetItem replaces an equal item or appends the value.
 * Each GetChangesMap overload returns three lists: items of a that nothing in b matched, items of
 * b that matched, and items of b with no match; the key overload folds b through FoldByKey against
 * a hash map of a's keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    public static class LstExtensions
    {
        public static Lst<T> AddOrSetItem<T>(this Lst<T> list, T value, IEqualityComparer<T> equalityComparer)
        {
            var index = list.IndexOf(value, 0, -1, equalityComparer);
            // A negative index from IndexOf, meaning no match, makes AddOrSetItemAt append instead
            // of replace.
            return index.Apply(i => list.AddOrSetItemAt(i, value));
        }

        public static Lst<T> AddOrSetItemAt<T>(this Lst<T> list, int index, T value)
            => index >= 0 ? list.SetItem(index, value) : list.Add(value);

        public static (Lst<T>, Lst<T>, Lst<T>) GetChangesMap<T, TKey>(this Lst<T> a, Lst<T> b, Func<T, TKey> keyFunc)
        {
            var hash = a.Map(t => (keyFunc(t), t)).ToHashMap();

            // Each match removes its key, so a repeated key in b lands in the third list. With
            // identity keys, a=[1,2,3] and b=[2,4,2] give ([1,3],[2],[4,2]).
            return b.Fold((hash, Seq<T>.Empty, Seq<T>.Empty), (state, t) => FoldByKey(state, keyFunc(t), t))
                .Apply(result => (
                    (typeof(IComparable<T>).IsAssignableFrom(typeof(T)) || typeof(IComparable).IsAssignableFrom(typeof(T))
                        ? (IEnumerable<T>)result.Item1.Values.OrderBy(t => t)
                        : a.Filter(t => result.Item1.ContainsKey(keyFunc(t)))).Freeze(),
                    result.Item2.Freeze(),
                    result.Item3.Freeze()));
        }

        /// <summary>
        /// Matches whole items: an item of b equal to one of a is in both.
        /// </summary>
        public static (Lst<T>, Lst<T>, Lst<T>) GetChangesMap<T>(this Lst<T> a, Lst<T> b)
            => a.GetChangesMap(b, t => t);

        [Obsolete("Try to use a key match if possible as it has better performance")]
        public static (Lst<T>, Lst<T>, Lst<T>) GetChangesMap<T>(this Lst<T> a, Lst<T> b, Func<T, T, bool> matchFunc)
            => b.Fold((a, Lst<T>.Empty, Lst<T>.Empty), (state, t) =>
            {
                // Only the first match is removed from a, so each item of a pairs with at most one
                // item of b.
                for (var i = 0; i < state.Item1.Count; i++)
                {
                    if (matchFunc(state.Item1[i], t))
                    {
                        return (state.Item1.RemoveAt(i), state.Item2.Add(t), state.Item3);
                    }
                }

                return (state.Item1, state.Item2, state.Item3.Add(t));
            });

        private static (HashMap<TKey, T>, Seq<T>, Seq<T>) FoldByKey<T, TKey>((HashMap<TKey, T>, Seq<T>, Seq<T>) state, TKey key, T t)
            => state.Item1.Find(key).Match(
                x => (state.Item1.Remove(key), state.Item2.Add(t), state.Item3),
                () => (state.Item1, state.Item2, state.Item3.Add(t)));
    }
}
