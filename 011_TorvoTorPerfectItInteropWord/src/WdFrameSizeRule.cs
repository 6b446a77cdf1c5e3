using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for how the height or width of a frame is set, by its number. Any int converts in, and
    /// instances compare by that number alone.
    /// </summary>
    public class WdFrameSizeRule : IEquatable<WdFrameSizeRule>
    {
        private readonly int value = 0;

        public static implicit operator int (WdFrameSizeRule v)
        {
            return v.value;
        }

        public static implicit operator WdFrameSizeRule(int v)
        {
            return new WdFrameSizeRule(v);
        }

        public static bool operator ==(WdFrameSizeRule x, WdFrameSizeRule y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdFrameSizeRule x, WdFrameSizeRule y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdFrameSizeRule other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdFrameSizeRule);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdFrameSizeRule(int v) { value = v; }
    }
}
