using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for the end a range or selection collapses to, by its number. Any int converts in, not
    /// only the listed ones, and instances compare by that number alone.
    /// </summary>
    public class WdCollapseDirection : IEquatable<WdCollapseDirection>
    {
        private readonly int value = 0;
        /// <summary>
        /// These are plain ints rather than instances, and they become instances only through the
        /// implicit conversion.
        /// </summary>
        public static readonly int wdCollapseEnd = 0;
        public static readonly int wdCollapseStart = 1;

        public static implicit operator int (WdCollapseDirection v)
        {
            return v.value;
        }

        public static implicit operator WdCollapseDirection(int v)
        {
            return new WdCollapseDirection(v);
        }

        public static bool operator ==(WdCollapseDirection x, WdCollapseDirection y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdCollapseDirection x, WdCollapseDirection y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdCollapseDirection other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdCollapseDirection);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdCollapseDirection(int v) { value = v; }
    }
}
