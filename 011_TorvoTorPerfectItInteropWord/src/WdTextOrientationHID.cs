/*
 * Wraps an int code in a class with implicit conversions to and from int and value-based equality.
 * It defines no named codes beyond emptyenum.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdTextOrientationHID : IEquatable<WdTextOrientationHID>
    {
        private readonly int value;

        /// <summary>
        /// Has no initializer, so it holds the int default, 0. Being static readonly, it can be
        /// read but not reassigned outside a static constructor.
        /// </summary>
        public static readonly int emptyenum;

        private WdTextOrientationHID(int v)
        {
            value = v;
        }

        public static implicit operator int(WdTextOrientationHID v)
        {
            return v.value;
        }

        public static implicit operator WdTextOrientationHID(int v)
        {
            return new WdTextOrientationHID(v);
        }

        public static bool operator ==(WdTextOrientationHID x, WdTextOrientationHID y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdTextOrientationHID x, WdTextOrientationHID y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdTextOrientationHID other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdTextOrientationHID);
        }

        /// <summary>
        /// The hash is the code, so an instance converted from emptyenum hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }
    }
}
