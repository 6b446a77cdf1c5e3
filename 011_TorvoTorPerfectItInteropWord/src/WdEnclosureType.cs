/*
 * Wraps an enclosure-type code, one of four ints 0 to 3, in a class. Values enter and leave
 * through implicit int conversions, and ==, !=, Equals and GetHashCode all read the one private
 * field.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdEnclosureType : IEquatable<WdEnclosureType>
    {
        /// <summary>
        /// Set once by the private constructor and never changed, which keeps the hash stable while
        /// an instance sits in a dictionary or set.
        /// </summary>
        private readonly int value;

        private WdEnclosureType(int v)
        {
            value = v;
        }

        /// <summary>
        /// Returns the raw code, for example 3 for an instance made from wdEnclosureDiamond.
        /// </summary>
        public static implicit operator int(WdEnclosureType v)
        {
            return v.value;
        }

        public static implicit operator WdEnclosureType(int v)
        {
            return new WdEnclosureType(v);
        }

        public static bool operator ==(WdEnclosureType x, WdEnclosureType y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdEnclosureType x, WdEnclosureType y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdEnclosureType other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdEnclosureType);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdEnclosureCircle = 0;
        public static readonly int wdEnclosureSquare = 1;
        public static readonly int wdEnclosureTriangle = 2;
        public static readonly int wdEnclosureDiamond = 3;
    }
}
