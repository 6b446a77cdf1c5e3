using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Content controls appearance types
    /// </summary>
    public class WdContentControlAppearance : IEquatable<WdContentControlAppearance>
    {
        /// <summary>
        /// Readonly code, listed as 0 to 2.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private, so instances come only from the int conversion.
        /// </summary>
        private WdContentControlAppearance(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Display content controls using the BoundingBoxColor property.
        /// </summary>
        public static readonly int wdContentControlBoundingBox = 0;

        /// <summary>
        /// Display content controls using delimiting tags.
        /// </summary>
        public static readonly int wdContentControlTags = 1;

        /// <summary>
        /// Do not display content controls.
        /// </summary>
        public static readonly int wdContentControlHidden = 2;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdContentControlAppearance"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdContentControlAppearance v)
        {
            // A null instance throws. It does not map to wdContentControlBoundingBox (0).
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdContentControlAppearance"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdContentControlAppearance(int v)
        {
            // No range check, and each call creates a fresh object.
            return new WdContentControlAppearance(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdContentControlAppearance x, WdContentControlAppearance y)
        {
            // Two nulls, or the same object, are equal. Equals relies on this to test null without
            // looping.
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
        public static bool operator !=(WdContentControlAppearance x, WdContentControlAppearance y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdContentControlAppearance> Members

        /// <summary>
        /// Checks if this <see cref="WdContentControlAppearance"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdContentControlAppearance"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdContentControlAppearance other)
        {
            // The overloaded ==. A null other stops at its reference check.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdContentControlAppearance> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdContentControlAppearance"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int fails the cast even when the number matches.
            var item = obj as WdContentControlAppearance;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdContentControlAppearance"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The code is used as the hash, matching Equals.
            return this.value;
        }
        #endregion Object methods
    }
}
