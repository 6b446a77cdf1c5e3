using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Column widths.
    /// </summary>
    public class WdColumnWidth : IEquatable<WdColumnWidth>
    {
        /// <summary>
        /// Readonly code, listed as 1 to 3. These are width choices, not point sizes.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private constructor. Use the implicit conversion.
        /// </summary>
        private WdColumnWidth(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Narrow column widths (12 points).
        /// </summary>
        public static readonly int wdColumnWidthNarrow = 1;

        /// <summary>
        /// Default column widths (46 points).
        /// </summary>
        public static readonly int wdColumnWidthDefault = 2;

        /// <summary>
        /// Wide column widths (92 points)
        /// </summary>
        public static readonly int wdColumnWidthWide = 3;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdColumnWidth"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdColumnWidth v)
        {
            // A null instance throws NullReferenceException.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdColumnWidth"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdColumnWidth(int v)
        {
            // Any int is accepted. A number of points such as 46 is kept as a code, not read as a
            // width.
            return new WdColumnWidth(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdColumnWidth x, WdColumnWidth y)
        {
            // Reference equality first: two nulls match, and Equals uses this to test null.
            if (x == (object)y)
            {
                return true;
            }

            // Only x can be null here, so the result is false.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        
        /// <summary>
        /// Checks for value inequality
        /// </summary>
        public static bool operator !=(WdColumnWidth x, WdColumnWidth y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdColumnWidth> Members

        /// <summary>
        /// Checks if this <see cref="WdColumnWidth"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdColumnWidth"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdColumnWidth other)
        {
            // The overloaded == returns at its reference check for a null other.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdColumnWidth> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdColumnWidth"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Boxed ints fail the cast and compare unequal.
            var item = obj as WdColumnWidth;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdColumnWidth"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the code, for example 2 for the default width.
            return this.value;
        }
        #endregion Object methods
    }
}
