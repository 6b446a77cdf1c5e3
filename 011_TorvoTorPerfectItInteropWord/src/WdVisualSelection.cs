/*
 * Holds a visual-selection code, 0 for Block or 1 for Continuous, as an immutable object. Ints
 * convert to it and back implicitly, and == and Equals compare the stored codes, not references.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdVisualSelection : IEquatable<WdVisualSelection>
    {
        private readonly int value;

        private WdVisualSelection(int v)
        {
            value = v;
        }

        public static implicit operator int(WdVisualSelection v)
        {
            return v.value;
        }

        /// <summary>
        /// Makes a new object every time, so ReferenceEquals tells two conversions of 1 apart while
        /// == reports them equal.
        /// </summary>
        public static implicit operator WdVisualSelection(int v)
        {
            return new WdVisualSelection(v);
        }

        public static bool operator ==(WdVisualSelection x, WdVisualSelection y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdVisualSelection x, WdVisualSelection y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdVisualSelection other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        /// <summary>
        /// An argument that is not an instance of this class becomes null under as and yields
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as WdVisualSelection);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdVisualSelectionBlock = 0;
        public static readonly int wdVisualSelectionContinuous = 1;
    }
}
