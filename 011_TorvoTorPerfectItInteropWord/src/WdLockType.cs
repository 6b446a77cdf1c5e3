using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Lock reason codes
    /// </summary>
    public class WdLockType : IEquatable<WdLockType>
    {
        /// <summary>
        /// Readonly code, listed as 0 to 3.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private, so instances come from int conversion only.
        /// </summary>
        private WdLockType(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// The specified document has not been locked.
        /// </summary>
        public static readonly int wdLockNone = 0;

        /// <summary>
        /// The specified document has been locked for reservation.
        /// </summary>
        public static readonly int wdLockReservation = 1;

        /// <summary>
        /// The specified document has been locked for an ephemeral reason (typically for a short duration).
        /// </summary>
        public static readonly int wdLockEphemeral = 2;

        /// <summary>
        /// The specified document has been locked because that document was previously locked and has been changed in the current session.
        /// </summary>
        public static readonly int wdLockChanged = 3;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdLockType"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdLockType v)
        {
            // Throws for a null instance, and null is not read as wdLockNone.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdLockType"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdLockType(int v)
        {
            // Codes the application returns outside 0 to 3 are kept unchanged, with no validation.
            return new WdLockType(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdLockType x, WdLockType y)
        {
            // Same object or both null is equal. This also ends the null test inside Equals.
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
        public static bool operator !=(WdLockType x, WdLockType y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdLockType> Members

        /// <summary>
        /// Checks if this <see cref="WdLockType"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdLockType"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdLockType other)
        {
            // The overloaded ==. A null other is caught by reference.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdLockType> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdLockType"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int fails the cast and compares unequal, even for 0.
            var item = obj as WdLockType;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdLockType"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Hash equals the code, for example 3 for wdLockChanged.
            return this.value;
        }
        #endregion Object methods
    }
}
