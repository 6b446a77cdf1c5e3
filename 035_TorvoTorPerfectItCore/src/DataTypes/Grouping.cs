using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    /// <summary>
    /// A special type that contains group things
    /// </summary>
    /// <typeparam name="TKey">Type of key</typeparam>
    /// <typeparam name="TElement">Type within</typeparam>
    public class Grouping<TKey, TElement> : List<TElement>, IGrouping<TKey, TElement>
    {
        /// <summary>
        /// The key can be changed after construction through the Key setter. The elements live in
        /// the List base class.
        /// </summary>
        private TKey _key;

        /// <summary>
        /// Initialise the group
        /// </summary>
        /// <param name="key">The key of the group</param>
        /// <param name="items">Stuff in the group</param>
        public Grouping(TKey key, IEnumerable<TElement> items)
        {
            // The key is set before the items are added. A null items argument makes AddRange
            // throw.
            Key = key;
            // The elements keep the order of the source sequence, and duplicates are kept.
            AddRange(items);
        }

        /// <summary>
        /// The key of this group
        /// </summary>
        public TKey Key
        {
            // Enumerating as an IGrouping yields the List contents, so anything added to the list
            // later shows up in the group.
            get => _key;

            set => _key = value;
        }
    }
}
