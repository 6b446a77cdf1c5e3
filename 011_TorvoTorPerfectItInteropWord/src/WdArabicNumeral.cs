/*
 * Holds one numeral-mode code as an immutable int inside a class, so the value can travel as an
 * object yet compare by content. Ints convert in and out implicitly. The equality operators and
 * both Equals overloads agree on the wrapped int. The four codes at the bottom are plain ints
 * numbered 0 to 3.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdArabicNumeral : IEquatable<WdArabicNumeral>
    {
        private readonly int value;

        /// <summary>
        /// Private, so the implicit conversion from int is the only way to build one. It does no
        /// range check, so 7 is accepted even though no code below has that value.
        /// </summary>
        private WdArabicNumeral(int v)
        {
            value = v;
        }

        public static implicit operator int(WdArabicNumeral v)
        {
            return v.value;
        }

        public static implicit operator WdArabicNumeral(int v)
        {
            return new WdArabicNumeral(v);
        }

        public static bool operator ==(WdArabicNumeral x, WdArabicNumeral y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdArabicNumeral x, WdArabicNumeral y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdArabicNumeral other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdArabicNumeral);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdNumeralArabic = 0;
        public static readonly int wdNumeralHindi = 1;
        public static readonly int wdNumeralContext = 2;
        public static readonly int wdNumeralSystem = 3;
    }
}
