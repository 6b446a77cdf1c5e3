/*
 * Wraps a border-distance origin code, 0 or 1 below, in a class that converts implicitly to and
 * from int and compares by the stored int rather than by reference.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdBorderDistanceFrom : IEquatable<WdBorderDistanceFrom>
    {
        private readonly int value;

        private WdBorderDistanceFrom(int v)
        {
            value = v;
        }

        public static implicit operator int(WdBorderDistanceFrom v)
        {
            return v.value;
        }

        public static implicit operator WdBorderDistanceFrom(int v)
        {
            return new WdBorderDistanceFrom(v);
        }

        /// <summary>
        /// Two nulls are caught by ReferenceEquals and give true, and a null left side gives false.
        /// Otherwise x.Equals(y) decides, and it returns false for a null right side, so every
        /// non-null comparison ends in the typed Equals.
        /// </summary>
        public static bool operator ==(WdBorderDistanceFrom x, WdBorderDistanceFrom y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdBorderDistanceFrom x, WdBorderDistanceFrom y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdBorderDistanceFrom other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdBorderDistanceFrom);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdBorderDistanceFromText = 0;
        public static readonly int wdBorderDistanceFromPageEdge = 1;
    }
}
