using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// List style update behavior
    /// </summary>
    public class WdUpdateStyleListBehavior : IEquatable<WdUpdateStyleListBehavior>
    {
        /// <summary>
        /// The single code. Readonly, so instances are immutable and can be shared.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private constructor. Callers build instances by assigning an int.
        /// </summary>
        private WdUpdateStyleListBehavior(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Allows list numbers to continue without interruption when you apply a list that has a different list gallery position than the current list, but the same list numbering pattern.
        /// </summary>
        public static readonly int wdListBehaviorKeepPreviousPattern = 0;

        /// <summary>
        /// Words will add new bullets or numbers when you apply a different list style to an existing list.
        /// </summary>
        public static readonly int wdListBehaviorAddBulletsNumbering = 1;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdUpdateStyleListBehavior"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdUpdateStyleListBehavior v)
        {
            // Throws NullReferenceException for a null instance, because no default code is
            // supplied.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdUpdateStyleListBehavior"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdUpdateStyleListBehavior(int v)
        {
            // Every int converts, including codes other than 0 and 1. Each conversion allocates a
            // new object.
            return new WdUpdateStyleListBehavior(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdUpdateStyleListBehavior x, WdUpdateStyleListBehavior y)
        {
            // Covers the case where both sides are null or the same object. Equals relies on this
            // to handle null without recursing.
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
        public static bool operator !=(WdUpdateStyleListBehavior x, WdUpdateStyleListBehavior y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdUpdateStyleListBehavior> Members

        /// <summary>
        /// Checks if this <see cref="WdUpdateStyleListBehavior"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdUpdateStyleListBehavior"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdUpdateStyleListBehavior other)
        {
            // The overloaded == resolves a null other by reference before any value comparison.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdUpdateStyleListBehavior> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdUpdateStyleListBehavior"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Comparing with an unboxed constant works through the implicit conversion, but a
            // boxed int reaches here and fails the cast.
            var item = obj as WdUpdateStyleListBehavior;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdUpdateStyleListBehavior"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Hash equals the code, for example 1 for wdListBehaviorAddBulletsNumbering, which
            // matches Equals.
            return this.value;
        }
        #endregion Object methods
    }
}
