using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Excel style category label level settings.
    /// </summary>
    public class XlCategoryLabelLevel : IEquatable<XlCategoryLabelLevel>
    {
        /// <summary>
        /// Readonly code. The listed values are negative: -3 none, -2 custom, -1 all.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private. Instances come from the implicit int conversion.
        /// </summary>
        private XlCategoryLabelLevel(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// No label appears.
        /// </summary>
        public static readonly int xlCategoryLabelLevelNone = -3;

        /// <summary>
        /// The label is on a specified level.
        /// </summary>
        public static readonly int xlCategoryLabelLevelCustom = -2;

        /// <summary>
        /// All category labels appear.
        /// </summary>
        public static readonly int xlCategoryLabelLevelAll = -1;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="XlCategoryLabelLevel"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(XlCategoryLabelLevel v)
        {
            // Throws NullReferenceException for a null instance.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="XlCategoryLabelLevel"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator XlCategoryLabelLevel(int v)
        {
            // Non-negative ints are accepted too, since no value is checked against the listed
            // constants.
            return new XlCategoryLabelLevel(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(XlCategoryLabelLevel x, XlCategoryLabelLevel y)
        {
            // Two nulls, or the same object, are equal. This keeps Equals from recursing when it
            // tests null.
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
        public static bool operator !=(XlCategoryLabelLevel x, XlCategoryLabelLevel y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<XlCategoryLabelLevel> Members

        /// <summary>
        /// Checks if this <see cref="XlCategoryLabelLevel"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="XlCategoryLabelLevel"/> instance to compare to this instance.</param>
        public virtual bool Equals(XlCategoryLabelLevel other)
        {
            // The overloaded ==. A null other returns at its reference check.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<XlCategoryLabelLevel> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="XlCategoryLabelLevel"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Boxed ints fail this cast and compare unequal.
            var item = obj as XlCategoryLabelLevel;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="XlCategoryLabelLevel"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The code is the hash, for example -1 for all levels. Negative hashes are valid.
            return this.value;
        }
        #endregion Object methods
    }
}
