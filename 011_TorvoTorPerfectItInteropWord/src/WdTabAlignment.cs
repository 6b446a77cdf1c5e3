/*
 * Represents a tab-stop alignment code as a class that converts freely with int. Its equality
 * members compare the wrapped code and accept null, and its hash is that same code.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for the alignment of a tab stop, by its number. Any int converts in, and instances
    /// compare by that number alone.
    /// </summary>
    public class WdTabAlignment : IEquatable<WdTabAlignment>
    {
        private readonly int value = 0;

        /// <summary>
        /// Reads the field directly, so converting a null instance throws NullReferenceException.
        /// </summary>
        public static implicit operator int (WdTabAlignment v)
        {
            return v.value;
        }

        public static implicit operator WdTabAlignment(int v)
        {
            return new WdTabAlignment(v);
        }

        public static bool operator ==(WdTabAlignment x, WdTabAlignment y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdTabAlignment x, WdTabAlignment y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdTabAlignment other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdTabAlignment);
        }

        public override int GetHashCode()
        {
            return value;
        }

        /// <summary>
        /// Private, so instances come only from the implicit conversion from int, and any int,
        /// including out-of-range ones, is stored as given.
        /// </summary>
        private WdTabAlignment(int v) { value = v; }
    }
}
