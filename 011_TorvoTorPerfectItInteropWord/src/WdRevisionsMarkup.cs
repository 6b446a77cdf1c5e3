using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Revisions markup display settings.
    /// </summary>
    public class WdRevisionsMarkup : IEquatable<WdRevisionsMarkup>
    {
        /// <summary>
        /// Readonly code, listed as 0 to 2.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private. Instances come only from the int conversion.
        /// </summary>
        private WdRevisionsMarkup(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Changes are not marked in the document.
        /// </summary>
        public static readonly int wdRevisionsMarkupNone = 0;

        /// <summary>
        /// Changes are marked in the document.
        /// </summary>
        public static readonly int wdRevisionsMarkupSimple = 1;

        /// <summary>
        /// Changes show revision marks.
        /// </summary>
        public static readonly int wdRevisionsMarkupAll = 2;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdRevisionsMarkup"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdRevisionsMarkup v)
        {
            // Throws for a null instance. Null does not map to wdRevisionsMarkupNone (0).
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdRevisionsMarkup"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdRevisionsMarkup(int v)
        {
            // Unlisted ints pass through unchanged, and each call creates a new object.
            return new WdRevisionsMarkup(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdRevisionsMarkup x, WdRevisionsMarkup y)
        {
            // Two nulls, or the same object, are equal. This keeps Equals from recursing on null.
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
        public static bool operator !=(WdRevisionsMarkup x, WdRevisionsMarkup y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdRevisionsMarkup> Members

        /// <summary>
        /// Checks if this <see cref="WdRevisionsMarkup"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdRevisionsMarkup"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdRevisionsMarkup other)
        {
            // The overloaded ==. A null other resolves by reference.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdRevisionsMarkup> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdRevisionsMarkup"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int is not this type and fails here.
            var item = obj as WdRevisionsMarkup;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdRevisionsMarkup"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The code is the hash, matching value equality.
            return this.value;
        }
        #endregion Object methods
    }
}
