namespace TorvoTor.PerfectIt.DataTypes.Comparers
{
    /// <summary>
    /// Compares items by their UniqueId member, resolved at run time, so T must expose a member of
    /// that name or the dynamic call throws.
    /// </summary>
    public class UniqueIdComparer<T> : FunctionalComparer<T>
    {
        /// <summary>
        /// A null item yields a null id, so two nulls count as equal and hash alike; the hash
        /// function returns int? and null for a null item.
        /// </summary>
        public UniqueIdComparer() : base((a, b) => ((dynamic)a)?.UniqueId == ((dynamic)b)?.UniqueId, a => ((dynamic)a)?.UniqueId.GetHashCode())
        {
        }
    }
}
