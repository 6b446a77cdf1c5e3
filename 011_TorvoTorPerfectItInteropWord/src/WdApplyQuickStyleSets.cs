using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Quick Style sets
    /// </summary>
    public class WdApplyQuickStyleSets : IEquatable<WdApplyQuickStyleSets>
    {
        /// <summary>
        /// Readonly code, fixed by the constructor.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private, so the only way in is the implicit conversion from int.
        /// </summary>
        private WdApplyQuickStyleSets(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// The Quick Style set that's used when a new session or document is started.
        /// </summary>
        public static readonly int wdSessionStartSet = 1;

        /// <summary>
        /// The Quick Style set that's used when a new document is based on the template.
        /// </summary>
        public static readonly int wdTemplateSet = 2;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdApplyQuickStyleSets"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdApplyQuickStyleSets v)
        {
            // A null instance throws here.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdApplyQuickStyleSets"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdApplyQuickStyleSets(int v)
        {
            // Unlisted ints such as 0 or 3 are kept as they are, with no validation.
            return new WdApplyQuickStyleSets(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdApplyQuickStyleSets x, WdApplyQuickStyleSets y)
        {
            // Two nulls, or the same object, are equal. This check also stops Equals from
            // recursing when it tests for null.
            if (x == (object)y)
            {
                return true;
            }

            // Only x can be null at this point, since the case where both are null returned above.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        
        /// <summary>
        /// Checks for value inequality
        /// </summary>
        public static bool operator !=(WdApplyQuickStyleSets x, WdApplyQuickStyleSets y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdApplyQuickStyleSets> Members

        /// <summary>
        /// Checks if this <see cref="WdApplyQuickStyleSets"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdApplyQuickStyleSets"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdApplyQuickStyleSets other)
        {
            // The overloaded ==. A null other ends at its reference check.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdApplyQuickStyleSets> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdApplyQuickStyleSets"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int fails this cast, so Equals(object) with a raw number is false even for 1
            // or 2.
            var item = obj as WdApplyQuickStyleSets;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdApplyQuickStyleSets"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The code doubles as the hash, consistent with equality.
            return this.value;
        }
        #endregion Object methods
    }
}
