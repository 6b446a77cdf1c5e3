using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Word compatibility mode settings
    /// </summary>
    public class WdCompatibilityMode : IEquatable<WdCompatibilityMode>
    {
        /// <summary>
        /// Readonly code. Listed values are 11, 12, 14, 15 and 65535, so 13 is not among them.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private constructor. Instances come only from the int conversion.
        /// </summary>
        private WdCompatibilityMode(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Emulate Word 2003
        /// </summary>
        public static readonly int wdWord2003 = 11;

        /// <summary>
        /// Emulate Word 2007
        /// </summary>
        public static readonly int wdWord2007 = 12;

        /// <summary>
        /// Emulate Word 2010
        /// </summary>
        public static readonly int wdWord2010 = 14;

        /// <summary>
        /// Emulate Word 2013
        /// </summary>
        public static readonly int wdWord2012 = 15;

        /// <summary>
        /// Use only those features that the current version of Word supports
        /// </summary>
        public static readonly int wdCurrent = 65535;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdCompatibilityMode"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdCompatibilityMode v)
        {
            // Throws NullReferenceException for a null instance.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdCompatibilityMode"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdCompatibilityMode(int v)
        {
            // Unlisted codes such as 13 pass through without validation, and each call allocates a
            // new object.
            return new WdCompatibilityMode(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdCompatibilityMode x, WdCompatibilityMode y)
        {
            // Two nulls, or the same object, are equal. This is what lets Equals test for null
            // safely.
            if (x == (object)y)
            {
                return true;
            }

            // y is non-null here, so a null x is unequal.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        
        /// <summary>
        /// Checks for value inequality
        /// </summary>
        public static bool operator !=(WdCompatibilityMode x, WdCompatibilityMode y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdCompatibilityMode> Members

        /// <summary>
        /// Checks if this <see cref="WdCompatibilityMode"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdCompatibilityMode"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdCompatibilityMode other)
        {
            // The overloaded == returns at its reference check for a null other.
            if (other == null)
            {
                return false;
            }

            // Exact match only. No ordering is implied, so 14 is simply unequal to 12.
            return this.value == other.value;
        }

        #endregion IEquatable<WdCompatibilityMode> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdCompatibilityMode"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int fails the cast and compares unequal.
            var item = obj as WdCompatibilityMode;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdCompatibilityMode"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The code is the hash. wdCurrent hashes to 65535.
            return this.value;
        }
        #endregion Object methods
    }
}
