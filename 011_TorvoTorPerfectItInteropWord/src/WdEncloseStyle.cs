/*
 * Stores an enclose-style code as an int inside an immutable class, with the three named codes 0,
 * 1 and 2. Conversions to and from int are implicit, and comparison uses the stored number, not
 * object identity.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdEncloseStyle : IEquatable<WdEncloseStyle>
    {
        private readonly int value;

        private WdEncloseStyle(int v)
        {
            value = v;
        }

        public static implicit operator int(WdEncloseStyle v)
        {
            return v.value;
        }

        /// <summary>
        /// Each conversion allocates a new object, so identity differs between conversions of the
        /// same int. == still reports them equal because it falls through to Equals.
        /// </summary>
        public static implicit operator WdEncloseStyle(int v)
        {
            return new WdEncloseStyle(v);
        }

        public static bool operator ==(WdEncloseStyle x, WdEncloseStyle y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdEncloseStyle x, WdEncloseStyle y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdEncloseStyle other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdEncloseStyle);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdEncloseStyleNone = 0;
        public static readonly int wdEncloseStyleSmall = 1;
        public static readonly int wdEncloseStyleLarge = 2;
    }
}
