using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Excel style series name level settings.
    /// </summary>
    public class XlSeriesNameLevel : IEquatable<XlSeriesNameLevel>
    {
        /// <summary>
        /// Readonly code. The listed values are -3, -2 and -1.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private constructor. The int conversion is the only factory.
        /// </summary>
        private XlSeriesNameLevel(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// No name appears
        /// </summary>
        public static readonly int xlSeriesNameLevelNone = -3;

        /// <summary>
        /// Name is on the specified level
        /// </summary>
        public static readonly int xlSeriesNameLevelCustom = -2;
        
        /// <summary>
        /// All series names are appear.
        /// </summary>
        public static readonly int xlSeriesNameLevelAll = -1;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="XlSeriesNameLevel"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(XlSeriesNameLevel v)
        {
            // A null instance throws here.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="XlSeriesNameLevel"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator XlSeriesNameLevel(int v)
        {
            // Any int converts unchecked, including non-negative values.
            return new XlSeriesNameLevel(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(XlSeriesNameLevel x, XlSeriesNameLevel y)
        {
            // Reference check first, so two nulls match and Equals can test null without looping.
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
        public static bool operator !=(XlSeriesNameLevel x, XlSeriesNameLevel y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<XlSeriesNameLevel> Members

        /// <summary>
        /// Checks if this <see cref="XlSeriesNameLevel"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="XlSeriesNameLevel"/> instance to compare to this instance.</param>
        public virtual bool Equals(XlSeriesNameLevel other)
        {
            // The overloaded == handles a null other by reference.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<XlSeriesNameLevel> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="XlSeriesNameLevel"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int is not this type and fails here.
            var item = obj as XlSeriesNameLevel;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="XlSeriesNameLevel"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the code itself, negative for the listed values.
            return this.value;
        }
        #endregion Object methods
    }
}
