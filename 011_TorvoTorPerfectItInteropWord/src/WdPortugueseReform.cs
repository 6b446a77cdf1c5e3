using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Portuguese speller spelling reform settings.
    /// </summary>
    public class WdPortugueseReform : IEquatable<WdPortugueseReform>
    {
        /// <summary>
        /// Readonly code, listed as 1 to 3. Zero is not among the listed values.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private constructor. The implicit conversion is the only entry point.
        /// </summary>
        private WdPortugueseReform(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Uses Portuguese language rules as they were before the spelling reform.
        /// </summary>
        public static readonly int wdPortuguesePreReform = 1;

        /// <summary>
        /// Use Portuguese language rules as they are after the spelling reform.
        /// </summary>
        public static readonly int wdPortuguesePostReform = 2;

        /// <summary>
        /// Uses both Portuguese language rules: pre-reform rules do not apply.
        /// </summary>
        public static readonly int wdPortugueseBoth = 3;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdPortugueseReform"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdPortugueseReform v)
        {
            // Throws NullReferenceException for a null instance.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdPortugueseReform"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdPortugueseReform(int v)
        {
            // Unlisted values such as 0 are kept as they are, with no validation.
            return new WdPortugueseReform(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdPortugueseReform x, WdPortugueseReform y)
        {
            // Same object or both null is equal. This also ends the null test inside Equals.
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
        public static bool operator !=(WdPortugueseReform x, WdPortugueseReform y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdPortugueseReform> Members

        /// <summary>
        /// Checks if this <see cref="WdPortugueseReform"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdPortugueseReform"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdPortugueseReform other)
        {
            // The overloaded == handles a null other at its reference check.
            if (other == null)
            {
                return false;
            }

            // Whole-value comparison: 3 does not equal 1 or 2, even though its description covers
            // both.
            return this.value == other.value;
        }

        #endregion IEquatable<WdPortugueseReform> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdPortugueseReform"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Boxed ints fail this cast and compare unequal.
            var item = obj as WdPortugueseReform;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdPortugueseReform"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the code, for example 3 for wdPortugueseBoth.
            return this.value;
        }
        #endregion Object methods
    }
}
