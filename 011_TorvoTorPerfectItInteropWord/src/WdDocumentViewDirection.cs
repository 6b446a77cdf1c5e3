/*
 * Boxes a view-direction code into a class, where 0 goes with the Rtl name and 1 with the Ltr one.
 * Values move between int and this type through implicit operators, and equality rests on the int
 * alone.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdDocumentViewDirection : IEquatable<WdDocumentViewDirection>
    {
        private readonly int value;

        private WdDocumentViewDirection(int v)
        {
            value = v;
        }

        public static implicit operator int(WdDocumentViewDirection v)
        {
            return v.value;
        }

        public static implicit operator WdDocumentViewDirection(int v)
        {
            return new WdDocumentViewDirection(v);
        }

        public static bool operator ==(WdDocumentViewDirection x, WdDocumentViewDirection y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        /// <summary>
        /// Defined as the negation of ==, so the null rules carry over: two nulls are not unequal,
        /// and one null against an instance is.
        /// </summary>
        public static bool operator !=(WdDocumentViewDirection x, WdDocumentViewDirection y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdDocumentViewDirection other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdDocumentViewDirection);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdDocumentViewRtl = 0;
        public static readonly int wdDocumentViewLtr = 1;
    }
}
