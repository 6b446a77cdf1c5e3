using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Protected view closing reason
    /// </summary>
    public class WdProtectedViewCloseReason : IEquatable<WdProtectedViewCloseReason>
    {
        /// <summary>
        /// Readonly code, listed as 0 to 2.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private. Use the implicit conversion to build an instance.
        /// </summary>
        private WdProtectedViewCloseReason(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Switch to a different document and open the current document to edit.
        /// </summary>
        public static readonly int wdProtectedViewCloseNormal = 0;

        /// <summary>
        /// Switch to an unprotected view of the current document.
        /// </summary>
        public static readonly int wdProtectedViewCloseEdit = 1;

        /// <summary>
        /// Close the current document or switch to a different document without opening the document for editing.
        /// </summary>
        public static readonly int wdProtectedViewCloseForced = 2;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdProtectedViewCloseReason"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdProtectedViewCloseReason v)
        {
            // A null instance throws rather than mapping to wdProtectedViewCloseNormal (0).
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdProtectedViewCloseReason"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdProtectedViewCloseReason(int v)
        {
            // Any int converts, including values the application reports that are not listed.
            return new WdProtectedViewCloseReason(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdProtectedViewCloseReason x, WdProtectedViewCloseReason y)
        {
            // Reference equality first, so two nulls match. Equals depends on this for its null
            // test.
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
        public static bool operator !=(WdProtectedViewCloseReason x, WdProtectedViewCloseReason y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdProtectedViewCloseReason> Members

        /// <summary>
        /// Checks if this <see cref="WdProtectedViewCloseReason"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdProtectedViewCloseReason"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdProtectedViewCloseReason other)
        {
            // The overloaded ==. A null other resolves by reference.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdProtectedViewCloseReason> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdProtectedViewCloseReason"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int is not this type and fails here.
            var item = obj as WdProtectedViewCloseReason;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdProtectedViewCloseReason"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the code, consistent with equality.
            return this.value;
        }
        #endregion Object methods
    }
}
