using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for how the processor adjusts a table when a column width changes, by its number. Any int
    /// converts in, and instances compare by that number alone.
    /// </summary>
    public class WdRulerStyle : IEquatable<WdRulerStyle>
    {
        private readonly int value = 0;

        public static implicit operator int (WdRulerStyle v)
        {
            return v.value;
        }

        public static implicit operator WdRulerStyle(int v)
        {
            return new WdRulerStyle(v);
        }

        public static bool operator ==(WdRulerStyle x, WdRulerStyle y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdRulerStyle x, WdRulerStyle y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdRulerStyle other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdRulerStyle);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdRulerStyle(int v) { value = v; }
    }
}
