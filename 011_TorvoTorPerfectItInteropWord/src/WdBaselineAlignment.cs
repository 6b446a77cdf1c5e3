/*
 * Wraps a single int in a class that converts implicitly to and from int, and compares two
 * instances by that int rather than by reference. The named static fields are plain ints, so they
 * become instances only through the int conversion.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdBaselineAlignment : IEquatable<WdBaselineAlignment>
    {
        private readonly int value = 0;
        public static readonly int wdBaselineAlignTop = 0;
        public static readonly int wdBaselineAlignCenter = 1;
        public static readonly int wdBaselineAlignBaseline = 2;
        public static readonly int wdBaselineAlignFarEast50 = 3;
        public static readonly int wdBaselineAlignAuto = 4;

        public static implicit operator int (WdBaselineAlignment v)
        {
            return v.value;
        }

        public static implicit operator WdBaselineAlignment(int v)
        {
            return new WdBaselineAlignment(v);
        }

        public static bool operator ==(WdBaselineAlignment x, WdBaselineAlignment y)
        {
            // If both sides are null, ReferenceEquals returns true; if only x is null, the result
            // is false, so null never equals a real value.
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdBaselineAlignment x, WdBaselineAlignment y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdBaselineAlignment other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        /// <summary>
        /// The as cast turns anything but a WdBaselineAlignment into null, so a boxed int 2 is not
        /// equal to an instance that holds 2.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!ReferenceEquals(obj, null))
            {
                var c = obj as WdBaselineAlignment;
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
        /// The constructor is private, so every instance comes from the int conversion, which
        /// accepts any int as it is, including values outside the named fields.
        /// </summary>
        private WdBaselineAlignment(int v) { value = v; }
    }


}
