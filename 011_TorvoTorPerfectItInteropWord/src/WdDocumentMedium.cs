/*
 * Represents a document-medium code, numbered 0 to 2 below, as an immutable class convertible to
 * and from int. == and != compare the wrapped value, so a fresh instance made from 1 equals any
 * other made from 1.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdDocumentMedium : IEquatable<WdDocumentMedium>
    {
        private readonly int value;

        private WdDocumentMedium(int v)
        {
            value = v;
        }

        public static implicit operator int(WdDocumentMedium v)
        {
            return v.value;
        }

        public static implicit operator WdDocumentMedium(int v)
        {
            return new WdDocumentMedium(v);
        }

        public static bool operator ==(WdDocumentMedium x, WdDocumentMedium y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdDocumentMedium x, WdDocumentMedium y)
        {
            return !(x == y);
        }

        /// <summary>
        /// The null test short-circuits before other.value is read, so passing null returns false
        /// rather than throwing. Otherwise the two ints are compared with int.Equals.
        /// </summary>
        public virtual bool Equals(WdDocumentMedium other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdDocumentMedium);
        }

        public override int GetHashCode()
        {
            return value;
        }

        /// <summary>
        /// Declared static readonly rather than const, so these cannot serve as case labels in a
        /// switch over the converted int.
        /// </summary>
        public static readonly int wdEmailMessage = 0;
        public static readonly int wdDocument = 1;
        public static readonly int wdWebPage = 2;
    }
}
