namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// A class representing an enumeration of constants that can be used in Excel automation.
    /// We can't use the original enum from Microsoft.Office.Interop.Excel because we need to compile this code on a server etc where Excel isn't installed.
    /// </summary>
    /// <remarks>
    /// To use these wrappers declare a variable of the enum type as you would if you were able to refer to the corresponding enum in Excel's assembly
    /// and assign the value as you would as usual like this:
    /// <code>
    /// XlTickLabelPosition xlTickLabelPositionHigh = XlTickLabelPosition.xlTickLabelPositionHigh
    /// </code>
    /// </remarks>
    public class XlTickLabelPosition : System.IEquatable<XlTickLabelPosition>
    {
        /// <summary>
        /// The label position number, fixed at construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlTickLabelPosition v)
        {
            return v.value;
        }

        /// <summary>
        /// This is the only way to create an instance, and it returns a new object each time.
        /// </summary>
        public static implicit operator XlTickLabelPosition(int v)
        {
            return new XlTickLabelPosition(v);
        }

        /// <summary>
        /// Value equality. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlTickLabelPosition x, XlTickLabelPosition y)
        {
            // The casts to object make this a reference check and stop recursion.
            if (x == (object)y)
            {
                return true;
            }

            // If one is null, but not both, return false.
            if ((object)x == null)
            {
                return false;
            }

            return x.Equals(y);
        }

        public static bool operator !=(XlTickLabelPosition x, XlTickLabelPosition y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the ints match.
        /// </summary>
        public virtual bool Equals(XlTickLabelPosition other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Other types, including boxed ints, are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlTickLabelPosition other = obj as XlTickLabelPosition;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// The value is the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlTickLabelPosition(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. High, Low, NextToAxis and None match xlHigh,
        /// xlLow, xlNextToAxis and xlNone in XlConstants.
        /// </summary>
        public static readonly int xlTickLabelPositionHigh = (-4127);
        public static readonly int xlTickLabelPositionLow = (-4134);
        public static readonly int xlTickLabelPositionNextToAxis = 4;
        public static readonly int xlTickLabelPositionNone = (-4142);
    }
}
