using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Content control level types
    /// </summary>
    public class WdContentControlLevel : IEquatable<WdContentControlLevel>
    {
        /// <summary>
        /// Readonly code, listed as 0 to 3 from inline to cell.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private constructor. Callers assign an int instead.
        /// </summary>
        private WdContentControlLevel(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Content control that appears within a word
        /// </summary>
        public static readonly int wdContentControlLevelInline = 0;

        /// <summary>
        /// Content control that spans part of or the entire paragraph.
        /// </summary>
        public static readonly int wdContentControlLevelParagraph = 1;

        /// <summary>
        /// Content control that spans a table row
        /// </summary>
        public static readonly int wdContentControlLevelRow = 2;

        /// <summary>
        /// Content control that spans a table cell
        /// </summary>
        public static readonly int wdContentControlLevelCell = 3;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdContentControlLevel"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdContentControlLevel v)
        {
            // Throws for a null instance. Null does not mean inline (0).
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdContentControlLevel"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdContentControlLevel(int v)
        {
            // Any int converts, including values above 3.
            return new WdContentControlLevel(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdContentControlLevel x, WdContentControlLevel y)
        {
            // Reference check first: two nulls are equal, and Equals uses this to end its null
            // test.
            if (x == (object)y)
            {
                return true;
            }

            // With y non-null, a null x is unequal.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        
        /// <summary>
        /// Checks for value inequality
        /// </summary>
        public static bool operator !=(WdContentControlLevel x, WdContentControlLevel y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdContentControlLevel> Members

        /// <summary>
        /// Checks if this <see cref="WdContentControlLevel"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdContentControlLevel"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdContentControlLevel other)
        {
            // The overloaded == resolves a null other by reference.
            if (other == null)
            {
                return false;
            }

            // Exact match only. The numbers carry no ordering, so 3 is not treated as containing
            // 2.
            return this.value == other.value;
        }

        #endregion IEquatable<WdContentControlLevel> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdContentControlLevel"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int is not this type and fails here.
            var item = obj as WdContentControlLevel;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdContentControlLevel"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the code, consistent with value equality.
            return this.value;
        }
        #endregion Object methods
    }
}
