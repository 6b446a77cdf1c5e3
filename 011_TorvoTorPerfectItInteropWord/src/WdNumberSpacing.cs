using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Number spacing types.
    /// </summary>
    public class WdNumberSpacing : IEquatable<WdNumberSpacing>
    {
        /// <summary>
        /// The stored code, readonly. Listed values are 0 to 2.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private constructor, so the implicit conversion is the only factory.
        /// </summary>
        private WdNumberSpacing(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Use the default number spacing for the font.
        /// </summary>
        public static readonly int wdNumberSpacingDefault = 0;

        /// <summary>
        /// Use the proportional figures in a font.
        /// </summary>
        public static readonly int wdNumberSpacingProportional = 1;

        /// <summary>
        /// Use the tabular figures in a font.
        /// </summary>
        public static readonly int wdNumberSpacingTabular = 2;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdNumberSpacing"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdNumberSpacing v)
        {
            // A null instance throws, and is not treated as wdNumberSpacingDefault.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdNumberSpacing"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdNumberSpacing(int v)
        {
            // Unlisted ints are accepted without validation, and each call creates a new object.
            return new WdNumberSpacing(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdNumberSpacing x, WdNumberSpacing y)
        {
            // Reference equality first: two nulls match, and null tests inside Equals end here.
            if (x == (object)y)
            {
                return true;
            }

            // Only x can be null now, so the result is false.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        
        /// <summary>
        /// Checks for value inequality
        /// </summary>
        public static bool operator !=(WdNumberSpacing x, WdNumberSpacing y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdNumberSpacing> Members

        /// <summary>
        /// Checks if this <see cref="WdNumberSpacing"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdNumberSpacing"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdNumberSpacing other)
        {
            // This calls the overloaded ==, which settles null by reference.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdNumberSpacing> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdNumberSpacing"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Raw boxed numbers are not this type and compare unequal.
            var item = obj as WdNumberSpacing;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdNumberSpacing"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the code, for example 2 for tabular.
            return this.value;
        }
        #endregion Object methods
    }
}
