// Written new: DistinctBy, which the Word task pane calls on the style ids (PerfectItTaskPane.StyleListAndRunCheck.cs) and .NET Framework
// does not have; the first commit does not hold it.
using System;
using System.Collections.Generic;

namespace PerfectIt.Helpers
{
    public static class EnumerableExtensions
    {
        /// <summary>The items whose key was not seen before, in order.</summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> items, Func<T, TKey> key)
        {
            var seen = new HashSet<TKey>();
            foreach (var item in items)
            {
                if (seen.Add(key(item)))
                {
                    yield return item;
                }
            }
        }
    }
}
