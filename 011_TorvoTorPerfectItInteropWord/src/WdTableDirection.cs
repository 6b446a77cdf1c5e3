/*
 * Wraps a table-direction code in an immutable class, where 0 is the Rtl name and 1 the Ltr one.
 * Conversions to and from int are implicit, and instances compare by that code.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdTableDirection : IEquatable<WdTableDirection>
    {
        private readonly int value;

        private WdTableDirection(int v)
        {
            value = v;
        }

        public static implicit operator int(WdTableDirection v)
        {
            return v.value;
        }

        public static implicit operator WdTableDirection(int v)
        {
            return new WdTableDirection(v);
        }

        /// <summary>
        /// A shared reference, including both sides null, gives true, and a lone null on the left
        /// gives false. Everything else goes to Equals, which checks the right side for null.
        /// </summary>
        public static bool operator ==(WdTableDirection x, WdTableDirection y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdTableDirection x, WdTableDirection y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdTableDirection other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdTableDirection);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdTableDirectionRtl = 0;
        public static readonly int wdTableDirectionLtr = 1;
    }
}
