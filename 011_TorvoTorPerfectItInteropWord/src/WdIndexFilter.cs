/*
 * Wraps a single int in a class that converts implicitly to and from int, and compares two
 * instances by that int rather than by reference. The seven named fields are plain ints, not
 * instances of this class.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdIndexFilter : IEquatable<WdIndexFilter>
    {
        private readonly int value = 0;
        public static readonly int wdIndexFilterNone = 0;
        public static readonly int wdIndexFilterAiueo = 1;
        public static readonly int wdIndexFilterAkasatana = 2;
        public static readonly int wdIndexFilterChosung = 3;
        public static readonly int wdIndexFilterLow = 4;
        public static readonly int wdIndexFilterMedium = 5;
        public static readonly int wdIndexFilterFull = 6;

        public static implicit operator int (WdIndexFilter v)
        {
            return v.value;
        }

        public static implicit operator WdIndexFilter(int v)
        {
            return new WdIndexFilter(v);
        }

        public static bool operator ==(WdIndexFilter x, WdIndexFilter y)
        {
            // If both sides are null, the result is true. If only x is null, the result is false.
            // Otherwise Equals compares the stored ints.
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdIndexFilter x, WdIndexFilter y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdIndexFilter other)
        {
            // For example, an instance made from 5 and one made from wdIndexFilterMedium hold the
            // same int, so this returns true.
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (!ReferenceEquals(obj, null))
            {
                var c = obj as WdIndexFilter;
                if (!ReferenceEquals(c, null))
                    return this.Equals(c);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return value;
        }

        /// <summary>
        /// Instances come only from the implicit conversion from int, so any int is accepted, even
        /// one outside the named fields.
        /// </summary>
        private WdIndexFilter(int v) { value = v; }
    }


}
