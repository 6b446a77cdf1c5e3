using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for a unit that a range or selection moves, expands or extends by, by its number. Any int
    /// converts in, not only the listed ones, and instances compare by that number alone.
    /// </summary>
    public class WdUnits : IEquatable<WdUnits>
    {
        private readonly int value = 0;
        /// <summary>
        /// These are plain ints rather than instances, and they become instances only through the
        /// implicit conversion.
        /// </summary>
        public static readonly int wdCharacter = 1;
        public static readonly int wdWord = 2;
        public static readonly int wdSentence = 3;
        public static readonly int wdParagraph = 4;
        public static readonly int wdStory = 6;
        public static readonly int wdCell = 12;

        public static implicit operator int (WdUnits v)
        {
            return v.value;
        }

        public static implicit operator WdUnits(int v)
        {
            return new WdUnits(v);
        }

        public static bool operator ==(WdUnits x, WdUnits y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdUnits x, WdUnits y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdUnits other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdUnits);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdUnits(int v) { value = v; }
    }
}
