using System;
using System.Collections.Generic;

namespace PerfectIt
{
    /// <summary>
    /// An equality comparer built from an equality function and a hash code function
    /// (MultiPresentationWriter compares fix results with it).
    /// </summary>
    public class EqualityComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> equals;
        private readonly Func<T, int> getHashCode;

        public EqualityComparer(Func<T, T, bool> equals, Func<T, int> getHashCode)
        {
            this.equals = equals;
            this.getHashCode = getHashCode;
        }

        public bool Equals(T x, T y) => equals(x, y);

        public int GetHashCode(T obj) => getHashCode(obj);
    }
}
