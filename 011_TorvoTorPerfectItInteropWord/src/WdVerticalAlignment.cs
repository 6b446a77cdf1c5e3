/*
 * Keeps a page vertical-alignment code in a class that converts to and from int implicitly.
 * Equality and hashing use the stored code alone, and a null compares equal only to another null.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for the vertical alignment of text on a page, by its number. Any int converts in, and
    /// instances compare by that number alone.
    /// </summary>
    public class WdVerticalAlignment : IEquatable<WdVerticalAlignment>
    {
        private readonly int value = 0;

        /// <summary>
        /// Lets an instance be passed where an int is expected, but converting a null instance
        /// throws NullReferenceException.
        /// </summary>
        public static implicit operator int (WdVerticalAlignment v)
        {
            return v.value;
        }

        public static implicit operator WdVerticalAlignment(int v)
        {
            return new WdVerticalAlignment(v);
        }

        public static bool operator ==(WdVerticalAlignment x, WdVerticalAlignment y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdVerticalAlignment x, WdVerticalAlignment y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Virtual, and both the == operator and Equals(object) route through it, so an override
        /// here changes all three comparisons.
        /// </summary>
        public virtual bool Equals(WdVerticalAlignment other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdVerticalAlignment);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdVerticalAlignment(int v) { value = v; }
    }
}
