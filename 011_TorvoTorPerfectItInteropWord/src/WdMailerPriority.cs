/*
 * Stores a mail priority code in an immutable class with implicit conversions to and from int and
 * value-based equality. The codes are 1 for Normal, 2 for Low and 3 for High.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdMailerPriority : IEquatable<WdMailerPriority>
    {
        private readonly int value;

        private WdMailerPriority(int v)
        {
            value = v;
        }

        public static implicit operator int(WdMailerPriority v)
        {
            return v.value;
        }

        /// <summary>
        /// Builds a new instance on each call, since no instances are cached or shared.
        /// </summary>
        public static implicit operator WdMailerPriority(int v)
        {
            return new WdMailerPriority(v);
        }

        public static bool operator ==(WdMailerPriority x, WdMailerPriority y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdMailerPriority x, WdMailerPriority y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdMailerPriority other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdMailerPriority);
        }

        public override int GetHashCode()
        {
            return value;
        }

        /// <summary>
        /// Numbering starts at 1, so 0, the default for an unset int, matches none of the three
        /// codes. Converting 0 still succeeds.
        /// </summary>
        public static readonly int wdPriorityNormal = 1;
        public static readonly int wdPriorityLow = 2;
        public static readonly int wdPriorityHigh = 3;
    }
}
