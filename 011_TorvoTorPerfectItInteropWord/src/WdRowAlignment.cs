/*
 * Keeps a row alignment code in a class with implicit conversions both ways with int. Equality
 * operators and overrides compare the stored code, so separate instances built from one int are
 * interchangeable.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for the horizontal alignment of table rows, by its number. Any int converts in, and
    /// instances compare by that number alone.
    /// </summary>
    public class WdRowAlignment : IEquatable<WdRowAlignment>
    {
        private readonly int value = 0;

        public static implicit operator int (WdRowAlignment v)
        {
            return v.value;
        }

        public static implicit operator WdRowAlignment(int v)
        {
            return new WdRowAlignment(v);
        }

        /// <summary>
        /// ReferenceEquals covers the case of two nulls before any member is touched, and a null x
        /// returns false without calling Equals.
        /// </summary>
        public static bool operator ==(WdRowAlignment x, WdRowAlignment y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        /// <summary>
        /// Defined through == so that the two operators can never disagree.
        /// </summary>
        public static bool operator !=(WdRowAlignment x, WdRowAlignment y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdRowAlignment other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdRowAlignment);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdRowAlignment(int v) { value = v; }
    }
}
