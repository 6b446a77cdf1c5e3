/*
 * Holds a pointer-shape code in a class that turns into and out of an int implicitly, so the code
 * can be compared by value and used as a dictionary key through a hash that is the code itself.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for the shape of the mouse pointer, by its number. Any int converts in, and instances
    /// compare by that number alone.
    /// </summary>
    public class WdCursorType : IEquatable<WdCursorType>
    {
        private readonly int value = 0;

        public static implicit operator int (WdCursorType v)
        {
            return v.value;
        }

        /// <summary>
        /// Each conversion allocates a new instance, so two conversions of the same int differ by
        /// reference but are equal under == and Equals.
        /// </summary>
        public static implicit operator WdCursorType(int v)
        {
            return new WdCursorType(v);
        }

        public static bool operator ==(WdCursorType x, WdCursorType y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdCursorType x, WdCursorType y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdCursorType other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdCursorType);
        }

        /// <summary>
        /// Returns the code itself, so equal instances always hash alike, as Equals requires.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdCursorType(int v) { value = v; }
    }
}
