/*
 * Wraps a paragraph alignment code as an object that converts implicitly to and from int.
 * Comparisons and hashing depend on that stored code alone, and null equals only null.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stands for the alignment of a paragraph, by its number. Any int converts in, and instances
    /// compare by that number alone.
    /// </summary>
    public class WdParagraphAlignment : IEquatable<WdParagraphAlignment>
    {
        /// <summary>
        /// Set once by the private constructor and never changed, so an instance's hash and
        /// equality stay fixed for its lifetime.
        /// </summary>
        private readonly int value = 0;

        public static implicit operator int (WdParagraphAlignment v)
        {
            return v.value;
        }

        /// <summary>
        /// This conversion and the private constructor are the only way to create an instance, and
        /// any int is accepted without a range check.
        /// </summary>
        public static implicit operator WdParagraphAlignment(int v)
        {
            return new WdParagraphAlignment(v);
        }

        public static bool operator ==(WdParagraphAlignment x, WdParagraphAlignment y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdParagraphAlignment x, WdParagraphAlignment y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdParagraphAlignment other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdParagraphAlignment);
        }

        /// <summary>
        /// The stored code itself is the hash, which stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdParagraphAlignment(int v) { value = v; }
    }
}
