/*
 * Carries a cursor-movement code, 0 or 1, as an object that converts implicitly to and from int.
 * Equality, inequality and hashing all go through the single readonly int.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdCursorMovement : IEquatable<WdCursorMovement>
    {
        private readonly int value;

        private WdCursorMovement(int v)
        {
            value = v;
        }

        public static implicit operator int(WdCursorMovement v)
        {
            return v.value;
        }

        public static implicit operator WdCursorMovement(int v)
        {
            return new WdCursorMovement(v);
        }

        public static bool operator ==(WdCursorMovement x, WdCursorMovement y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdCursorMovement x, WdCursorMovement y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdCursorMovement other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        /// <summary>
        /// An argument of another type, such as a boxed int passed as object, gives null under as
        /// and so yields false. Only another instance of this class can match.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as WdCursorMovement);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdCursorMovementLogical = 0;
        public static readonly int wdCursorMovementVisual = 1;
    }
}
