using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for how the height of a table row is set, by its number. Any int converts in, and
    /// instances compare by that number alone.
    /// </summary>
    public class WdRowHeightRule : IEquatable<WdRowHeightRule>
    {
        private readonly int value = 0;

        public static implicit operator int (WdRowHeightRule v)
        {
            return v.value;
        }

        public static implicit operator WdRowHeightRule(int v)
        {
            return new WdRowHeightRule(v);
        }

        public static bool operator ==(WdRowHeightRule x, WdRowHeightRule y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdRowHeightRule x, WdRowHeightRule y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdRowHeightRule other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdRowHeightRule);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdRowHeightRule(int v) { value = v; }
    }
}
