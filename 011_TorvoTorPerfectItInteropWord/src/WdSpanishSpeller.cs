using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Spanish speller assistance types.
    /// </summary>
    public class WdSpanishSpeller : IEquatable<WdSpanishSpeller>
    {
        /// <summary>
        /// Readonly code, listed as 0 to 2.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private constructor. Use the implicit int conversion.
        /// </summary>
        private WdSpanishSpeller(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// The speller accepts only the usage of the informal second-person singular pronoun (tú).
        /// </summary>
        public static readonly int wdSpanishTuteoOnly = 0;

        /// <summary>
        /// The speller accepts both the usage of the informal second-person singular pronoun (tú) and the first-person plural pronoun where the plural subjective pronoun is prepended to the plural verb and the letter "s" is changed to the letter "i" (vosotros).
        /// </summary>
        public static readonly int wdSpanishTuteoAndVoseo = 1;

        /// <summary>
        /// The speller accepts both the usage of informal second-person singular pronoun (tú) and the informal second-person singular pronoun (vos).
        /// </summary>
        public static readonly int wdSpanishVoseoOnly = 2;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdSpanishSpeller"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdSpanishSpeller v)
        {
            // A null instance throws. It does not map to wdSpanishTuteoOnly (0).
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdSpanishSpeller"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdSpanishSpeller(int v)
        {
            // Values outside 0 to 2 pass through unchecked, and each conversion allocates.
            return new WdSpanishSpeller(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdSpanishSpeller x, WdSpanishSpeller y)
        {
            // Reference check first, so two nulls match. Equals needs this to test null without
            // looping.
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
        public static bool operator !=(WdSpanishSpeller x, WdSpanishSpeller y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdSpanishSpeller> Members

        /// <summary>
        /// Checks if this <see cref="WdSpanishSpeller"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdSpanishSpeller"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdSpanishSpeller other)
        {
            // The overloaded == returns at its reference check for a null other.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdSpanishSpeller> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdSpanishSpeller"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int is not this type, so Equals(object) with a number is false.
            var item = obj as WdSpanishSpeller;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdSpanishSpeller"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The code serves as the hash, in step with equality.
            return this.value;
        }
        #endregion Object methods
    }
}
