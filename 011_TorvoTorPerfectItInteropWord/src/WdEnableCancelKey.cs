/*
 * Carries a cancel-key code as an object that converts implicitly to and from int. The operators
 * and both Equals overloads compare only the stored code and treat null as equal only to null.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for whether CTRL+BREAK can interrupt a macro, by its number. Any int converts in, and
    /// instances compare by that number alone.
    /// </summary>
    public class WdEnableCancelKey : IEquatable<WdEnableCancelKey>
    {
        /// <summary>
        /// The private constructor always overwrites this initializer, and that constructor is the
        /// only way an instance is made.
        /// </summary>
        private readonly int value = 0;

        public static implicit operator int (WdEnableCancelKey v)
        {
            return v.value;
        }

        public static implicit operator WdEnableCancelKey(int v)
        {
            return new WdEnableCancelKey(v);
        }

        public static bool operator ==(WdEnableCancelKey x, WdEnableCancelKey y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdEnableCancelKey x, WdEnableCancelKey y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdEnableCancelKey other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        /// <summary>
        /// An object of another type, or null, becomes null through 'as', so it compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as WdEnableCancelKey);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdEnableCancelKey(int v) { value = v; }
    }
}
