/*
 * Lets hand-built groups stand in for IGrouping results: the constructor copies the items into the
 * list and stores the key, which stays settable.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes;

using System.Collections.Generic;
using System.Linq;

/// <typeparam name="TKey"></typeparam>
/// <typeparam name="TElement"></typeparam>
public class Grouping<TKey, TElement> : List<TElement>, IGrouping<TKey, TElement>
	{
		public Grouping(TKey key, IEnumerable<TElement> items)
		{
			Key = key;

			AddRange(items);
		}

		public TKey Key { get; set; }
	}
