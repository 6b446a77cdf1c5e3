/*
 * Extension helpers for LanguageExt Map: one splits two maps into entries only in the first, only
 * in the second, and in both; the other appends a value to the list stored under a key.
 */
using System.Linq;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    public static class MapExtensions
    {
        public static (
            Map<K, V> OnlyInA,
            Map<K, V> InBoth,
            Map<K, V> OnlyInB
        ) GetChangesMap<K, V>(
            this Map<K, V> a,
            Map<K, V> b)
        {
            var onlyInA = Map<K, V>.Empty;
            var inBoth = Map<K, V>.Empty;
            var onlyInB = Map<K, V>.Empty;
            foreach (var kvp in a)
            {
                // Contains on a key-value pair compares the value too, so a key mapped to x in a
                // and to w in b lands in both OnlyInA and OnlyInB.
                if (b.Contains(kvp))
                {
                    inBoth = inBoth.Add(kvp.Item1, kvp.Item2);
                }
                else
                {
                    onlyInA = onlyInA.Add(kvp.Item1, kvp.Item2);
                }
            }

            foreach (var kvp in b)
            {
                if (!inBoth.Contains(kvp))
                {
                    onlyInB = onlyInB.Add(kvp.Item1, kvp.Item2);
                }
            }

            return (onlyInA, inBoth, onlyInB);
        }

        public static Map<K, Lst<V>> AddOrAppend<K, V>(this Map<K, Lst<V>> map, K key, V value) =>
            map.Find(key).Match(
                (items) => map.AddOrUpdate(key, items.Add(value)),
                () => map.Add(key, List(value))
            );
    }
}
