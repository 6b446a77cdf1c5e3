/*
 * Wraps an int in a reference type with value equality. Ints convert to it and back implicitly,
 * ==, != and both Equals overloads compare the stored int, and GetHashCode returns that int, so
 * equal values hash alike. The static fields are plain ints, not instances; one becomes a
 * PpColorSchemeIndex only when converted.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    public class PpColorSchemeIndex : System.IEquatable<PpColorSchemeIndex>
    {
        private readonly int value;

        public static implicit operator int(PpColorSchemeIndex v)
        {
            // A null argument throws NullReferenceException, since value is read with no check.
            return v.value;
        }

        public static implicit operator PpColorSchemeIndex(int v)
        {
            return new PpColorSchemeIndex(v);
        }

        public static bool operator ==(PpColorSchemeIndex x, PpColorSchemeIndex y)
        {
            // Casting y to object makes this the built-in reference comparison, not a call back
            // into this operator, so there is no recursion. The same instance, or two nulls,
            // returns true here.
            if (x == ((object)y))
                return true;
            if ((object)x == null)
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(PpColorSchemeIndex x, PpColorSchemeIndex y)
        {
            return !(x == y);
        }

        public virtual bool Equals(PpColorSchemeIndex other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                var other = (obj as PpColorSchemeIndex);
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
        /// Private, so the implicit conversion from int is the only way to get an instance. That
        /// conversion takes any int, whether listed below or not.
        /// </summary>
        private PpColorSchemeIndex(int v) { this.value = v; }
        /// <summary>
        /// Listed values are -2 and then 0 through 8, so 0 here is a listed constant like the rest.
        /// </summary>
        public static readonly int ppSchemeColorMixed = -2;
        public static readonly int ppNotSchemeColor = 0;
        public static readonly int ppBackground = 1;
        public static readonly int ppForeground = 2;
        public static readonly int ppShadow = 3;
        public static readonly int ppTitle = 4;
        public static readonly int ppFill = 5;
        public static readonly int ppAccent1 = 6;
        public static readonly int ppAccent2 = 7;
        public static readonly int ppAccent3 = 8;
    }
}
