/*
 * Holds a list-level alignment code in a class that converts both ways with int. The == operator,
 * Equals and GetHashCode all read the one stored int, so value, not reference, decides equality.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for the alignment of a list level number, by its number. Any int converts in, and
    /// instances compare by that number alone.
    /// </summary>
    public class WdListLevelAlignment : IEquatable<WdListLevelAlignment>
    {
        private readonly int value = 0;

        public static implicit operator int (WdListLevelAlignment v)
        {
            return v.value;
        }

        public static implicit operator WdListLevelAlignment(int v)
        {
            return new WdListLevelAlignment(v);
        }

        /// <summary>
        /// x is checked for null first so that x.Equals is never called on null, and a null y is
        /// handled inside Equals.
        /// </summary>
        public static bool operator ==(WdListLevelAlignment x, WdListLevelAlignment y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdListLevelAlignment x, WdListLevelAlignment y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Compares only the wrapped ints and does not check the runtime type of other, so a
        /// subclass instance with the same code counts as equal.
        /// </summary>
        public virtual bool Equals(WdListLevelAlignment other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdListLevelAlignment);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdListLevelAlignment(int v) { value = v; }
    }
}
