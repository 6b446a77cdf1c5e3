/*
 * Wraps an int with value equality: implicit conversions go both ways, and ==, !=, Equals and
 * GetHashCode all use the stored int. Two instances converted separately from 2 compare equal and
 * share hash code 2.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    public class PpTextStyleType : System.IEquatable<PpTextStyleType>
    {
        private readonly int value;

        public static implicit operator int(PpTextStyleType v)
        {
            return v.value;
        }

        public static implicit operator PpTextStyleType(int v)
        {
            return new PpTextStyleType(v);
        }

        public static bool operator ==(PpTextStyleType x, PpTextStyleType y)
        {
            // The cast to object forces reference comparison, so two nulls or one instance return
            // true without recursing.
            if (x == ((object)y))
                return true;
            if ((object)x == null)
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(PpTextStyleType x, PpTextStyleType y)
        {
            return !(x == y);
        }

        public virtual bool Equals(PpTextStyleType other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                var other = (obj as PpTextStyleType);
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }

        /// <summary>
        /// Private constructor, so instances come only from the implicit int conversion. That
        /// conversion accepts values beyond the three listed, such as 0.
        /// </summary>
        private PpTextStyleType(int v) { this.value = v; }
        public static readonly int ppDefaultStyle = 1;
        public static readonly int ppTitleStyle = 2;
        public static readonly int ppBodyStyle = 3;
    }
}
