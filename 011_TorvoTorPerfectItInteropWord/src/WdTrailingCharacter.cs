/*
 * Stores a trailing-character code in a class convertible to and from int without casts. Every
 * equality member and the hash read only that code, so two wrappers of the same int behave as one
 * value.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for the character that follows a list number, by its number. Any int converts in, and
    /// instances compare by that number alone.
    /// </summary>
    public class WdTrailingCharacter : IEquatable<WdTrailingCharacter>
    {
        private readonly int value = 0;

        public static implicit operator int (WdTrailingCharacter v)
        {
            return v.value;
        }

        public static implicit operator WdTrailingCharacter(int v)
        {
            return new WdTrailingCharacter(v);
        }

        /// <summary>
        /// Two nulls give true by reference. A null x gives false, and a null y reaches Equals,
        /// which also returns false.
        /// </summary>
        public static bool operator ==(WdTrailingCharacter x, WdTrailingCharacter y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdTrailingCharacter x, WdTrailingCharacter y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdTrailingCharacter other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdTrailingCharacter);
        }

        /// <summary>
        /// Returning the code means equal instances always share a hash, so the type works as a
        /// dictionary or set key.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdTrailingCharacter(int v) { value = v; }
    }
}
