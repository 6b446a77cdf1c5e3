using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for the kind of item a range or selection goes to, by its number. Any int converts in,
    /// and instances compare by that number alone.
    /// </summary>
    public class WdGoToItem : IEquatable<WdGoToItem>
    {
        private readonly int value = 0;

        public static implicit operator int (WdGoToItem v)
        {
            return v.value;
        }

        public static implicit operator WdGoToItem(int v)
        {
            return new WdGoToItem(v);
        }

        public static bool operator ==(WdGoToItem x, WdGoToItem y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdGoToItem x, WdGoToItem y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdGoToItem other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdGoToItem);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdGoToItem(int v) { value = v; }
    }
}
