using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Ligatures types that are applied to characters in an OpenType font.
    /// </summary>
    public class WdLigatures : IEquatable<WdLigatures>
    {
        /// <summary>
        /// Readonly code. The listed values are single bits or sums of them: standard 1, contextual
        /// 2, historical 4, discretional 8.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private constructor. Instances come from assigning an int.
        /// </summary>
        private WdLigatures(int v)
        {
            value = v;
        }

        #region Constants
        /// <summary>
        /// No ligatures.
        /// </summary>
        public static readonly int wdLigaturesNone = 0;

        /// <summary>
        /// Standard ligatures.
        /// </summary>
        public static readonly int wdLigaturesStandard = 1;

        /// <summary>
        /// Contextual ligatures.
        /// </summary>
        public static readonly int wdLigaturesContextual = 2;

        /// <summary>
        /// Historical ligatures.
        /// </summary>
        public static readonly int wdLigaturesHistorical = 4;

        /// <summary>
        /// Discretional ligatures.
        /// </summary>
        public static readonly int wdLigaturesDiscretional = 8;

        /// <summary>
        /// Standard and contextual ligatures.
        /// </summary>
        public static readonly int wdLigaturesStandardContextual = 3;

        /// <summary>
        /// Standard and historical ligatures.
        /// </summary>
        public static readonly int wdLigaturesStandardHistorical = 5;

        /// <summary>
        /// Contextual and historical ligatures.
        /// </summary>
        public static readonly int wdLigaturesContextualHistorical = 6;

        /// <summary>
        /// Standard and discretional ligatures.
        /// </summary>
        public static readonly int wdLigaturesStandardDiscretional = 9;

        /// <summary>
        /// Contextual and discretional ligatures.
        /// </summary>
        public static readonly int wdLigaturesContextualDiscretional = 10;

        /// <summary>
        /// Historical and discretional ligatures.
        /// </summary>
        public static readonly int wdLigaturesHistoricalDiscretional = 12;

        /// <summary>
        /// Standard, contextual, and historical ligatures.
        /// </summary>
        public static readonly int wdLigaturesStandardContextualHistorical = 7;

        /// <summary>
        /// Standard, contextual, and discretional ligatures.
        /// </summary>
        public static readonly int wdLigaturesStandardContextualDiscretional = 11;

        /// <summary>
        /// Standard, historical, and discretional ligatures.
        /// </summary>
        public static readonly int wdLigaturesStandardHistoricalDiscretional = 13;

        /// <summary>
        /// Contextual, historical, and discretional ligatures.
        /// </summary>
        public static readonly int wdLigaturesContextualHistoricalDiscretional = 14;

        /// <summary>
        /// All ligatures.
        /// </summary>
        public static readonly int wdLigaturesAll = 15;
        #endregion

        #region Implicit conversions
        /// <summary>
        /// Converts an instance of <see cref="WdLigatures"/> to an Int32 value for passing across the interop layer
        /// </summary>
        /// <param name="v">The instance to marshal</param>
        public static implicit operator int(WdLigatures v)
        {
            // A null instance throws NullReferenceException rather than meaning no ligatures.
            return v.value;
        }

        /// <summary>
        /// Converts an Int32 value returned from the interop layer into an instance of <see cref="WdLigatures"/>
        /// </summary>
        /// <param name="v">The value to marshal</param>
        public static implicit operator WdLigatures(int v)
        {
            // Any combination of the four bits converts, and so does any other int. For example 1
            // + 4 = 5 gives wdLigaturesStandardHistorical, and 1 + 2 + 4 + 8 = 15 gives
            // wdLigaturesAll.
            return new WdLigatures(v);
        }
        #endregion

        #region Comparison operators
        /// <summary>
        /// Checks for value equality
        /// </summary>
        public static bool operator ==(WdLigatures x, WdLigatures y)
        {
            // Reference check first, so two nulls are equal and Equals can test null without
            // recursing.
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
        public static bool operator !=(WdLigatures x, WdLigatures y)
        {
            return !(x == y);
        }
        #endregion Comparison operators

        #region IEquatable<WdLigatures> Members

        /// <summary>
        /// Checks if this <see cref="WdLigatures"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="other">The <see cref="WdLigatures"/> instance to compare to this instance.</param>
        public virtual bool Equals(WdLigatures other)
        {
            // The overloaded == handles a null other at its reference check.
            if (other == null)
            {
                return false;
            }

            // Comparison is of the whole number, not of individual bits. So 3 does not equal 1,
            // even though 3 includes the standard bit.
            return this.value == other.value;
        }

        #endregion IEquatable<WdLigatures> Members

        #region Object methods
        /// <summary>
        /// Checks if this <see cref="WdLigatures"/> instance is equal to the specified instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Boxed ints are not this type and compare unequal.
            var item = obj as WdLigatures;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// Computes a hash sum for this <see cref="WdLigatures"/> instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the combined bit value, for example 15 for all ligatures.
            return this.value;
        }
        #endregion Object methods
    }
}
