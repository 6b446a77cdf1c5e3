using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Excel style element position settings
    /// </summary>
    public class XlChartElementPosition : IEquatable<XlChartElementPosition>
    {
        /// <summary>
        /// The stored code, readonly after construction. Both listed codes are negative: -4105 and
        /// -4114.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private, so instances come only from the implicit conversion from int.
        /// </summary>
        private XlChartElementPosition(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Automatic position.
        /// </summary>
        public static readonly int xlChartElementPositionAutomatic = -4105;

        /// <summary>
        /// Custom position.
        /// </summary>
        public static readonly int xlChartElementPositionCustom = -4114;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="XlChartElementPosition"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(XlChartElementPosition v)
        {
            // Converting a null instance throws NullReferenceException.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="XlChartElementPosition"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator XlChartElementPosition(int v)
        {
            // No check against the listed constants, so unknown codes from the application pass
            // through unchanged.
            return new XlChartElementPosition(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(XlChartElementPosition x, XlChartElementPosition y)
        {
            // Reference equality first covers two nulls and the same object, and it keeps Equals
            // from calling back into this operator without end.
            if (x == (object)y)
            {
                return true;
            }

            // If x is null, y cannot be at this point, so the result is false.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        
        /// <summary>
        /// Checks for value inequality
        /// </summary>
        public static bool operator !=(XlChartElementPosition x, XlChartElementPosition y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<XlChartElementPosition> Members

        /// <summary>
        /// Checks if this <see cref="XlChartElementPosition"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="XlChartElementPosition"/> instance to compare to this instance.</param>
        public virtual bool Equals(XlChartElementPosition other)
        {
            // This uses the overloaded ==. A null other stops at that operator's reference check.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<XlChartElementPosition> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="XlChartElementPosition"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A plain boxed int is not this type, so it fails here even when the number matches.
            var item = obj as XlChartElementPosition;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="XlChartElementPosition"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Returning the code keeps the hash consistent with value equality.
            return this.value;
        }
        #endregion Object methods
    }
}
