using System;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.DataTypes.Comparers
{
    /// <summary>
    /// Equality comparer built from an equality function and a hash function; a null hash counts
    /// as 0.
    /// </summary>
    public class FunctionalComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> equals;
        private readonly Func<T, int?> hash;

        public FunctionalComparer(Func<T, T, bool> equals, Func<T, int?> hash)
        {
            this.equals = equals;
            this.hash = hash;
        }

        public bool Equals(T x, T y) => equals(x, y);

        public int GetHashCode(T obj) => hash(obj) ?? 0;
    }
}
