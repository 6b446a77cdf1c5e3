using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for which alerts and messages the processor shows while a macro runs, by its number. Any
    /// int converts in, and instances compare by that number alone.
    /// </summary>
    public class WdAlertLevel : IEquatable<WdAlertLevel>
    {
        private readonly int value = 0;

        public static implicit operator int (WdAlertLevel v)
        {
            return v.value;
        }

        public static implicit operator WdAlertLevel(int v)
        {
            return new WdAlertLevel(v);
        }

        public static bool operator ==(WdAlertLevel x, WdAlertLevel y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdAlertLevel x, WdAlertLevel y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdAlertLevel other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdAlertLevel);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdAlertLevel(int v) { value = v; }
    }
}
