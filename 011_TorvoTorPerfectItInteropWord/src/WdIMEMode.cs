/*
 * Wraps a single int in a class that converts implicitly to and from int, and compares two
 * instances by that int rather than by reference. The ten named fields are plain ints that become
 * instances only through the conversion.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdIMEMode : IEquatable<WdIMEMode>
    {
        private readonly int value = 0;
        public static readonly int wdIMEModeNoControl = 0;
        public static readonly int wdIMEModeOn = 1;
        public static readonly int wdIMEModeOff = 2;
        public static readonly int wdIMEModeHiragana = 4;
        public static readonly int wdIMEModeKatakana = 5;
        public static readonly int wdIMEModeKatakanaHalf = 6;
        public static readonly int wdIMEModeAlphaFull = 7;
        public static readonly int wdIMEModeAlpha = 8;
        public static readonly int wdIMEModeHangulFull = 9;
        public static readonly int wdIMEModeHangul = 10;

        public static implicit operator int (WdIMEMode v)
        {
            // If v is null, reading v.value throws a NullReferenceException instead of giving a
            // number.
            return v.value;
        }

        public static implicit operator WdIMEMode(int v)
        {
            return new WdIMEMode(v);
        }

        public static bool operator ==(WdIMEMode x, WdIMEMode y)
        {
            // When both sides are null the result is true. When only x is null it is false. In
            // every other case Equals decides by value.
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdIMEMode x, WdIMEMode y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdIMEMode other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (!ReferenceEquals(obj, null))
            {
                // The as cast turns any other type, including a boxed int, into null, and that
                // gives false.
                var c = obj as WdIMEMode;
                if (!ReferenceEquals(c, null))
                    return this.Equals(c);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The hash is the stored int itself, so any two equal instances give the same hash.
            return value;
        }

        private WdIMEMode(int v) { value = v; }
    }


}
