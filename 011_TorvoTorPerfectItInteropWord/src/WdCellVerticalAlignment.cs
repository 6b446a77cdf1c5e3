/*
 * Wraps one alignment code in a reference type that converts to and from int without casts, so it
 * can go wherever the raw code is passed. Equality, inequality and hashing all reduce to the
 * wrapped int.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for the vertical alignment of text in a table cell, by its number. Any int converts in,
    /// and instances compare by that number alone.
    /// </summary>
    public class WdCellVerticalAlignment : IEquatable<WdCellVerticalAlignment>
    {
        private readonly int value = 0;

        /// <summary>
        /// A null instance throws NullReferenceException here, because the field is read without a
        /// check.
        /// </summary>
        public static implicit operator int (WdCellVerticalAlignment v)
        {
            return v.value;
        }

        public static implicit operator WdCellVerticalAlignment(int v)
        {
            return new WdCellVerticalAlignment(v);
        }

        /// <summary>
        /// Two nulls are equal through the reference check. A null on either side alone gives
        /// false, here for x and inside Equals for y.
        /// </summary>
        public static bool operator ==(WdCellVerticalAlignment x, WdCellVerticalAlignment y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdCellVerticalAlignment x, WdCellVerticalAlignment y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdCellVerticalAlignment other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdCellVerticalAlignment);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdCellVerticalAlignment(int v) { value = v; }
    }
}
