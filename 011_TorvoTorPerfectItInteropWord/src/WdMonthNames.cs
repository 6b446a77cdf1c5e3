/*
 * Represents a month-names code, 0 to 2 below, as a class that converts implicitly from and to
 * int. Instances are compared by their code rather than their identity.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdMonthNames : IEquatable<WdMonthNames>
    {
        private readonly int value;

        private WdMonthNames(int v)
        {
            value = v;
        }

        /// <summary>
        /// A null instance cannot convert, because reading v.value throws NullReferenceException.
        /// </summary>
        public static implicit operator int(WdMonthNames v)
        {
            return v.value;
        }

        public static implicit operator WdMonthNames(int v)
        {
            return new WdMonthNames(v);
        }

        public static bool operator ==(WdMonthNames x, WdMonthNames y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdMonthNames x, WdMonthNames y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns true only for a non-null instance with the same int. For example, instances made
        /// from 2 and 2 match, but 2 and 1 do not.
        /// </summary>
        public virtual bool Equals(WdMonthNames other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdMonthNames);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdMonthNamesArabic = 0;
        public static readonly int wdMonthNamesEnglish = 1;
        public static readonly int wdMonthNamesFrench = 2;
    }
}
