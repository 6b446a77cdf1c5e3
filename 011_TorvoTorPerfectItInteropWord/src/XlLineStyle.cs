using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Excel style line styles
    /// </summary>
    public class XlLineStyle : IEquatable<XlLineStyle>
    {
        /// <summary>
        /// The one stored code, readonly, so an instance never changes once made. Values such as
        /// -4115 are kept as they are.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// The constructor is private, so the int conversion below is the only way to get an
        /// instance.
        /// </summary>
        private XlLineStyle(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Continuous line.
        /// </summary>
        public static readonly int xlContinuous = 1;

        /// <summary>
        /// Dashed line.
        /// </summary>
        public static readonly int xlDash = -4115;

        /// <summary>
        /// Alternating dashes and dots.
        /// </summary>
        public static readonly int xlDashDot = 4;

        /// <summary>
        /// Dash followed by two dots.
        /// </summary>
        public static readonly int xlDashDotDot = 5;

        /// <summary>
        /// Dotted line.
        /// </summary>
        public static readonly int xlDot = -4118;

        /// <summary>
        /// Double line.
        /// </summary>
        public static readonly int xlDouble = -4119;

        /// <summary>
        /// Slanted dashes.
        /// </summary>
        public static readonly int xlSlantDashDot = 13;

        /// <summary>
        /// No line.
        /// </summary>
        public static readonly int xlLineStyleNone = -4142;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="XlLineStyle"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(XlLineStyle v)
        {
            // A null instance throws NullReferenceException here rather than converting to a
            // number.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="XlLineStyle"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator XlLineStyle(int v)
        {
            // Any int is accepted, including values not listed as constants. Each call makes a new
            // object, so instances are compared by value, never by reference.
            return new XlLineStyle(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(XlLineStyle x, XlLineStyle y)
        {
            // Same reference, or both null, counts as equal. This also ends the recursion when
            // Equals tests a null argument with ==.
            if (x == (object)y)
            {
                return true;
            }

            // Here y is known to be non-null, so a null x cannot equal it.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        
        /// <summary>
        /// Checks for value inequality
        /// </summary>
        public static bool operator !=(XlLineStyle x, XlLineStyle y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<XlLineStyle> Members

        /// <summary>
        /// Checks if this <see cref="XlLineStyle"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="XlLineStyle"/> instance to compare to this instance.</param>
        public virtual bool Equals(XlLineStyle other)
        {
            // This == is the overloaded operator. A null argument returns true at its reference
            // check, so Equals is not called again.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<XlLineStyle> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="XlLineStyle"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The constants are ints, not instances, so a boxed int passed here fails this cast
            // and compares unequal even when the numbers match.
            var item = obj as XlLineStyle;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="XlLineStyle"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the code itself, so values that are Equal always hash alike. xlDash
            // hashes to -4115.
            return this.value;
        }
        #endregion Object methods
    }
}
