using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Excel style pie slice location
    /// </summary>
    public class XlPieSliceLocation : IEquatable<XlPieSliceLocation>
    {
        /// <summary>
        /// Readonly code, listed as 1 and 2. Zero is not among the listed values.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private constructor. The implicit conversion is the only factory.
        /// </summary>
        private XlPieSliceLocation(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Specifies a location according to horizontal position.
        /// </summary>
        public static readonly int xlHorizontalCoordinate = 1;

        /// <summary>
        /// Pie chart only. Specifies a location according to vertical position.
        /// </summary>
        public static readonly int xlVerticalCoordinate = 2;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="XlPieSliceLocation"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(XlPieSliceLocation v)
        {
            // A null instance throws NullReferenceException.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="XlPieSliceLocation"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator XlPieSliceLocation(int v)
        {
            // Any int is accepted, including 0 and other unlisted values.
            return new XlPieSliceLocation(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(XlPieSliceLocation x, XlPieSliceLocation y)
        {
            // Two nulls, or the same reference, are equal. Equals relies on this when testing
            // null.
            if (x == (object)y)
            {
                return true;
            }

            // y is non-null here, so the result is false.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        
        /// <summary>
        /// Checks for value inequality
        /// </summary>
        public static bool operator !=(XlPieSliceLocation x, XlPieSliceLocation y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<XlPieSliceLocation> Members

        /// <summary>
        /// Checks if this <see cref="XlPieSliceLocation"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="XlPieSliceLocation"/> instance to compare to this instance.</param>
        public virtual bool Equals(XlPieSliceLocation other)
        {
            // The overloaded ==. A null other stops at its reference check.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<XlPieSliceLocation> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="XlPieSliceLocation"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Boxed ints are not this type and fail here.
            var item = obj as XlPieSliceLocation;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="XlPieSliceLocation"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The code is the hash, consistent with Equals.
            return this.value;
        }
        #endregion Object methods
    }
}
