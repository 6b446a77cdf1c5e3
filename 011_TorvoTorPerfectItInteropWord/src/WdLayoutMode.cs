/*
 * Wraps a layout-mode code in a class, with the four named codes running 0 through 3. Ints convert
 * implicitly both ways. Equality and hashing depend only on the stored int, so instances work as
 * dictionary keys by value.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdLayoutMode : IEquatable<WdLayoutMode>
    {
        private readonly int value;

        private WdLayoutMode(int v)
        {
            value = v;
        }

        public static implicit operator int(WdLayoutMode v)
        {
            return v.value;
        }

        public static implicit operator WdLayoutMode(int v)
        {
            return new WdLayoutMode(v);
        }

        /// <summary>
        /// Short-circuits on the same reference, which also covers both sides being null. A single
        /// null side then gives false.
        /// </summary>
        public static bool operator ==(WdLayoutMode x, WdLayoutMode y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdLayoutMode x, WdLayoutMode y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdLayoutMode other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdLayoutMode);
        }

        /// <summary>
        /// The hash equals the code, for example 3 for wdLayoutModeGenko.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdLayoutModeDefault = 0;
        public static readonly int wdLayoutModeGrid = 1;
        public static readonly int wdLayoutModeLineGrid = 2;
        public static readonly int wdLayoutModeGenko = 3;
    }
}
