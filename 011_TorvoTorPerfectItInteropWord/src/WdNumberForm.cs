using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Number form types
    /// </summary>
    public class WdNumberForm : IEquatable<WdNumberForm>
    {
        /// <summary>
        /// Readonly code, listed as 0 to 2.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private. Callers get instances only through the implicit int conversion.
        /// </summary>
        private WdNumberForm(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Use the default number form for the font.
        /// </summary>
        public static readonly int wdNumberFormDefault = 0;

        /// <summary>
        /// Use lining figures in a font.
        /// </summary>
        public static readonly int wdNumberFormLining = 1;

        /// <summary>
        /// Use oldstyle figures in a font.
        /// </summary>
        public static readonly int wdNumberFormOldStyle = 2;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdNumberForm"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdNumberForm v)
        {
            // Throws for a null instance. Null does not map to wdNumberFormDefault (0).
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdNumberForm"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdNumberForm(int v)
        {
            // No range check, so values outside 0 to 2 pass through unchanged.
            return new WdNumberForm(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdNumberForm x, WdNumberForm y)
        {
            // Same object or both null is equal. Equals depends on this when it tests other
            // against null.
            if (x == (object)y)
            {
                return true;
            }

            // y is known non-null here.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        
        /// <summary>
        /// Checks for value inequality
        /// </summary>
        public static bool operator !=(WdNumberForm x, WdNumberForm y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdNumberForm> Members

        /// <summary>
        /// Checks if this <see cref="WdNumberForm"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdNumberForm"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdNumberForm other)
        {
            // The overloaded ==. A null other returns at the reference check.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdNumberForm> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdNumberForm"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int fails the cast, so Equals(object) with 1 is false.
            var item = obj as WdNumberForm;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdNumberForm"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The code is the hash, consistent with value equality.
            return this.value;
        }
        #endregion Object methods
    }
}
