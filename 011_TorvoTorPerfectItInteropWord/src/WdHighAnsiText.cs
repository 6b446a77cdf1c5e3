/*
 * Holds one high-ANSI text setting, a code from 0 to 2 below, as an object. Implicit operators
 * turn ints into instances and back, and two instances are equal whenever their codes match.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdHighAnsiText : IEquatable<WdHighAnsiText>
    {
        private readonly int value;

        private WdHighAnsiText(int v)
        {
            value = v;
        }

        public static implicit operator int(WdHighAnsiText v)
        {
            return v.value;
        }

        /// <summary>
        /// Any int is accepted unchecked, so -1 yields an instance that equals no named code yet
        /// still converts back to -1.
        /// </summary>
        public static implicit operator WdHighAnsiText(int v)
        {
            return new WdHighAnsiText(v);
        }

        public static bool operator ==(WdHighAnsiText x, WdHighAnsiText y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdHighAnsiText x, WdHighAnsiText y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdHighAnsiText other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        /// <summary>
        /// Delegates to the typed overload after an as cast, so both Equals paths give the same
        /// answer.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as WdHighAnsiText);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdHighAnsiIsFarEast = 0;
        public static readonly int wdHighAnsiIsHighAnsi = 1;
        public static readonly int wdAutoDetectHighAnsiFarEast = 2;
    }
}
