using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Page display color.
    /// </summary>
    public class WdPageColor : IEquatable<WdPageColor>
    {
        /// <summary>
        /// Readonly code, listed as 0 to 2.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private. Instances come from assigning an int.
        /// </summary>
        private WdPageColor(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Use default page color.
        /// </summary>
        public static readonly int wdPageColorNone = 0;

        /// <summary>
        /// Display content using a light brown color that mimics the way most paper displays.
        /// </summary>
        public static readonly int wdPageColorSepia = 1;

        /// <summary>
        /// Display content with inverted colors, such as white text on a black background
        /// </summary>
        public static readonly int wdPageColorInverse = 2;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdPageColor"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdPageColor v)
        {
            // Throws for a null instance. Null does not mean wdPageColorNone (0).
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdPageColor"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdPageColor(int v)
        {
            // No validation, and each conversion allocates a new object.
            return new WdPageColor(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdPageColor x, WdPageColor y)
        {
            // Same object or both null is equal. Equals depends on this for its null test.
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
        public static bool operator !=(WdPageColor x, WdPageColor y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdPageColor> Members

        /// <summary>
        /// Checks if this <see cref="WdPageColor"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdPageColor"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdPageColor other)
        {
            // The overloaded ==. A null other is settled by reference.
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        #endregion IEquatable<WdPageColor> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdPageColor"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int fails this cast and compares unequal.
            var item = obj as WdPageColor;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdPageColor"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the code, consistent with Equals.
            return this.value;
        }
        #endregion Object methods
    }
}
