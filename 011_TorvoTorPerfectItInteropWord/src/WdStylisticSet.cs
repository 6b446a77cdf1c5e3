using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Stylistic sets of a font.
    /// </summary>
    public class WdStylisticSet : IEquatable<WdStylisticSet>
    {
        /// <summary>
        /// Readonly code. Each stylistic set n is a single bit, 1 &lt;&lt; (n - 1). For example set
        /// 20 = 1 &lt;&lt; 19 = 524288, and 0 means the font default.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private. Instances come only from assigning an int.
        /// </summary>
        private WdStylisticSet(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// Use the default stylistic set for this font.
        /// </summary>
        public static readonly int wdStylisticSetDefault = 0;

        /// <summary>
        /// Use font stylistic set 1.
        /// </summary>
        public static readonly int wdStylisticSet01 = 1;

        /// <summary>
        /// Use font stylistic set 2.
        /// </summary>
        public static readonly int wdStylisticSet02 = 2;

        /// <summary>
        /// Use font stylistic set 3.
        /// </summary>
        public static readonly int wdStylisticSet03 = 4;

        /// <summary>
        /// Use font stylistic set 4.
        /// </summary>
        public static readonly int wdStylisticSet04 = 8;

        /// <summary>
        /// Use font stylistic set 5.
        /// </summary>
        public static readonly int wdStylisticSet05 = 16;

        /// <summary>
        /// Use font stylistic set 6.
        /// </summary>
        public static readonly int wdStylisticSet06 = 32;

        /// <summary>
        /// Use font stylistic set 7.
        /// </summary>
        public static readonly int wdStylisticSet07 = 64;

        /// <summary>
        /// Use font stylistic set 8.
        /// </summary>
        public static readonly int wdStylisticSet08 = 128;

        /// <summary>
        /// Use font stylistic set 9.
        /// </summary>
        public static readonly int wdStylisticSet09 = 256;

        /// <summary>
        /// Use font stylistic set 10
        /// </summary>
        public static readonly int wdStylisticSet10 = 512;

        /// <summary>
        /// Use font stylistic set 11
        /// </summary>
        public static readonly int wdStylisticSet11 = 1024;

        /// <summary>
        /// Use font stylistic set 12.
        /// </summary>
        public static readonly int wdStylisticSet12 = 2048;

        /// <summary>
        /// Use font stylistic set 13
        /// </summary>
        public static readonly int wdStylisticSet13 = 4096;

        /// <summary>
        /// Use font stylistic set 14
        /// </summary>
        public static readonly int wdStylisticSet14 = 8192;

        /// <summary>
        /// Use font stylistic set 15
        /// </summary>
        public static readonly int wdStylisticSet15 = 16384;

        /// <summary>
        /// Use font stylistic set 16
        /// </summary>
        public static readonly int wdStylisticSet16 = 32768;

        /// <summary>
        /// Use font stylistic set 17
        /// </summary>
        public static readonly int wdStylisticSet17 = 65536;

        /// <summary>
        /// Use font stylistic set 18
        /// </summary>
        public static readonly int wdStylisticSet18 = 131072;

        /// <summary>
        /// Use font stylistic set 19
        /// </summary>
        public static readonly int wdStylisticSet19 = 262144;

        /// <summary>
        /// Use font stylistic set 20.
        /// </summary>
        public static readonly int wdStylisticSet20 = 524288;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdStylisticSet"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdStylisticSet v)
        {
            // Throws NullReferenceException for a null instance.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdStylisticSet"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdStylisticSet(int v)
        {
            // Any int converts, including sums of several set bits such as 1 + 4 = 5 for sets 1
            // and 3, and values that are not listed.
            return new WdStylisticSet(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdStylisticSet x, WdStylisticSet y)
        {
            // Two nulls, or the same object, are equal. This also stops Equals from recursing on
            // null.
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
        public static bool operator !=(WdStylisticSet x, WdStylisticSet y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdStylisticSet> Members

        /// <summary>
        /// Checks if this <see cref="WdStylisticSet"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdStylisticSet"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdStylisticSet other)
        {
            // The overloaded ==. A null other is resolved by reference.
            if (other == null)
            {
                return false;
            }

            // Whole-value comparison, not a bit test. A value holding sets 1 and 2 (3) does not
            // equal set 1 (1).
            return this.value == other.value;
        }

        #endregion IEquatable<WdStylisticSet> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdStylisticSet"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed int fails this cast even when its bits match.
            var item = obj as WdStylisticSet;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdStylisticSet"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the full bit value, so it matches Equals.
            return this.value;
        }
        #endregion Object methods
    }
}
