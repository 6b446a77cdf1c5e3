/*
 * Keeps a font-bias code in an immutable class that converts to and from int and is compared by
 * value. The named codes below are plain ints, not instances of this class.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdFontBias : IEquatable<WdFontBias>
    {
        private readonly int value;

        private WdFontBias(int v)
        {
            value = v;
        }

        public static implicit operator int(WdFontBias v)
        {
            return v.value;
        }

        public static implicit operator WdFontBias(int v)
        {
            return new WdFontBias(v);
        }

        public static bool operator ==(WdFontBias x, WdFontBias y)
        {
            if (ReferenceEquals(x, y))
                return true;
            // Returns false whenever only x is null, whatever y holds.
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdFontBias x, WdFontBias y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdFontBias other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdFontBias);
        }

        public override int GetHashCode()
        {
            return value;
        }

        /// <summary>
        /// The codes are not contiguous: 255, then 0 and 1. A bounds check of the form 0 to 2 would
        /// reject this member.
        /// </summary>
        public static readonly int wdFontBiasDontCare = 255;
        public static readonly int wdFontBiasDefault = 0;
        public static readonly int wdFontBiasFareast = 1;
    }
}
