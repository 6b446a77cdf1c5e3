using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Excel style pie slice index
    /// </summary>
    public class XlPieSliceIndex : IEquatable<XlPieSliceIndex>
    {
        /// <summary>
        /// Readonly code. The nine listed points are numbered 1 to 9 with no gaps.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private, so callers obtain instances by assigning an int.
        /// </summary>
        private XlPieSliceIndex(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// One of nine different pie points (shape dependent).
        /// </summary>
        public static readonly int xlOuterCounterClockwisePoint = 1;

        /// <summary>
        /// Pie chart only.
        /// </summary>
        public static readonly int xlOuterCenterPoint = 2;

        /// <summary>
        /// Pie chart only.
        /// </summary>
        public static readonly int xlOuterClockwisePoint = 3;

        /// <summary>
        /// Pie chart only.
        /// </summary>
        public static readonly int xlMidClockwiseRadiusPoint = 4;

        /// <summary>
        /// Pie chart only.
        /// </summary>
        public static readonly int xlCenterPoint = 5;

        /// <summary>
        /// Pie chart only.
        /// </summary>
        public static readonly int xlMidCounterClockwiseRadiusPoint = 6;

        /// <summary>
        /// Pie chart only.
        /// </summary>
        public static readonly int xlInnerClockwisePoint = 7;

        /// <summary>
        /// Pie chart only.
        /// </summary>
        public static readonly int xlInnerCenterPoint = 8;

        /// <summary>
        /// Pie chart only.
        /// </summary>
        public static readonly int xlInnerCounterClockwisePoint = 9;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="XlPieSliceIndex"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(XlPieSliceIndex v)
        {
            // Throws for a null instance.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="XlPieSliceIndex"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator XlPieSliceIndex(int v)
        {
            // No range check, so 0 or 10 convert just as readily as 1 to 9.
            return new XlPieSliceIndex(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(XlPieSliceIndex x, XlPieSliceIndex y)
        {
            // Reference check handles both-null and same-object, and stops Equals from recursing
            // on null.
            if (x == (object)y)
            {
                return true;
            }

            // Only x can be null at this point, so the result is false.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        
        /// <summary>
        /// Checks for value inequality
        /// </summary>
        public static bool operator !=(XlPieSliceIndex x, XlPieSliceIndex y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<XlPieSliceIndex> Members

        /// <summary>
        /// Checks if this <see cref="XlPieSliceIndex"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="XlPieSliceIndex"/> instance to compare to this instance.</param>
        public virtual bool Equals(XlPieSliceIndex other)
        {
            // The overloaded == settles a null other by reference.
            if (other == null)
            {
                return false;
            }

            // Plain numeric comparison, so point 5 equals any instance holding 5.
            return this.value == other.value;
        }

        #endregion IEquatable<XlPieSliceIndex> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="XlPieSliceIndex"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int fails this cast and compares unequal.
            var item = obj as XlPieSliceIndex;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="XlPieSliceIndex"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Hash is the code, 1 to 9 for the listed points.
            return this.value;
        }
        #endregion Object methods
    }
}
