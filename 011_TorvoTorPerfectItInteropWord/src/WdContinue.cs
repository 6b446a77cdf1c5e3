/*
 * Wraps a single int in a class that converts implicitly to and from int, and compares two
 * instances by that int rather than by reference. The three named fields are plain ints, not
 * instances.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdContinue : IEquatable<WdContinue>
    {
        private readonly int value = 0;
        public static readonly int wdContinueDisabled = 0;
        public static readonly int wdResetList = 1;
        public static readonly int wdContinueList = 2;

        public static implicit operator int (WdContinue v)
        {
            return v.value;
        }

        public static implicit operator WdContinue(int v)
        {
            return new WdContinue(v);
        }

        public static bool operator ==(WdContinue x, WdContinue y)
        {
            // If both sides are null, the result is true. If only x is null, the result is false.
            // Otherwise the comparison goes to Equals.
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdContinue x, WdContinue y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Compares by value: two instances created separately from wdContinueList, that is from 2,
        /// are equal even though they are different objects.
        /// </summary>
        public virtual bool Equals(WdContinue other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (!ReferenceEquals(obj, null))
            {
                var c = obj as WdContinue;
                if (!ReferenceEquals(c, null))
                    return this.Equals(c);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return value;
        }

        /// <summary>
        /// This is reached only through the implicit conversion from int, and that conversion does
        /// no range check.
        /// </summary>
        private WdContinue(int v) { value = v; }
    }


}
