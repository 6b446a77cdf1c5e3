/*
 * Two Map helpers: one splits a pair of maps by comparing whole key/value pairs, the other keeps a
 * list of values per key.
 */
using LanguageExt;
using System.Collections.Generic;
using System.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    public static class MapExtensions
    {
        /// <summary>
        /// Pairs are compared whole, so a key whose value differs lands in both left and right. For
        /// example, a={1:x,2:y} and b={2:z} give left {1:x,2:y}, both empty and right {2:z}.
        /// </summary>
        public static (Map<K, V> left, Map<K, V> both, Map<K, V> right) GetChangesMap<K, V>(this Map<K, V> a, Map<K, V> b)
        {
            var left = LanguageExt.Map<K, V>.Empty;
            var both = LanguageExt.Map<K, V>.Empty;
            var right = LanguageExt.Map<K, V>.Empty;
            
            foreach (var kvp in a)
            {
                if (((IEnumerable<(K, V)>) b).Contains(kvp))
                    both = both.Add(kvp.Item1, kvp.Item2);
                else
                    left = left.Add(kvp.Item1, kvp.Item2);
            }

            foreach (var kvp in b)
            {
                if (!((IEnumerable<(K, V)>) both).Contains(kvp))
                    right = right.Add(kvp.Item1, kvp.Item2);
            }

            return (left, both, right);
        }

        public static Map<K, Lst<V>> AddOrAppend<K, V>(this Map<K, Lst<V>> map, K key, V value)
        {
            // An existing key gets the value appended to its list; a missing key gets a one-item
            // list.
            return map.Find(key).Match(items => map.AddOrUpdate(key, items.Add(value)), () => map.Add(key, List(value)));
        }
    }
}
