/*
 * Packs a replace-mode code, 0, 1 or 2 below, into a class with implicit int conversions both
 * ways. Equality is decided by the code alone.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdReplace : IEquatable<WdReplace>
    {
        private readonly int value;

        private WdReplace(int v)
        {
            value = v;
        }

        public static implicit operator int(WdReplace v)
        {
            return v.value;
        }

        /// <summary>
        /// No validation is done: converting 3 gives an instance that compares unequal to each
        /// named code but equal to any other instance made from 3.
        /// </summary>
        public static implicit operator WdReplace(int v)
        {
            return new WdReplace(v);
        }

        public static bool operator ==(WdReplace x, WdReplace y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdReplace x, WdReplace y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdReplace other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdReplace);
        }

        /// <summary>
        /// Returns the code, for example 2 for wdReplaceAll.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdReplaceNone = 0;
        public static readonly int wdReplaceOne = 1;
        public static readonly int wdReplaceAll = 2;
    }
}
