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
    /// XlDataLabelPosition xlLabelPositionBestFit = XlDataLabelPosition.xlLabelPositionBestFit
    /// </code>
    /// </remarks>
    public class XlDataLabelPosition : System.IEquatable<XlDataLabelPosition>
    {
        /// <summary>
        /// Holds the position number. It is readonly, so hashing and equality stay stable.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlDataLabelPosition v)
        {
            return v.value;
        }

        /// <summary>
        /// The constructor is private, so this conversion is the only way to create an instance.
        /// Each call returns a new object.
        /// </summary>
        public static implicit operator XlDataLabelPosition(int v)
        {
            return new XlDataLabelPosition(v);
        }

        /// <summary>
        /// Value comparison. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlDataLabelPosition x, XlDataLabelPosition y)
        {
            // The casts to object make this a reference check, which avoids recursing into this
            // operator.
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

        public static bool operator !=(XlDataLabelPosition x, XlDataLabelPosition y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the int values match.
        /// </summary>
        public virtual bool Equals(XlDataLabelPosition other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// An object of any other type, including a boxed int, is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlDataLabelPosition other = obj as XlDataLabelPosition;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// The value itself is the hash, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlDataLabelPosition(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints, converted on assignment. Center, Left and Right reuse the numbers -4108,
        /// -4131 and -4152 that XlHAlign also uses.
        /// </summary>
        public static readonly int xlLabelPositionCenter = (-4108);
        public static readonly int xlLabelPositionAbove = 0;
        public static readonly int xlLabelPositionBelow = 1;
        public static readonly int xlLabelPositionLeft = (-4131);
        public static readonly int xlLabelPositionRight = (-4152);
        public static readonly int xlLabelPositionOutsideEnd = 2;
        public static readonly int xlLabelPositionInsideEnd = 3;
        public static readonly int xlLabelPositionInsideBase = 4;
        public static readonly int xlLabelPositionBestFit = 5;
        public static readonly int xlLabelPositionMixed = 6;
        public static readonly int xlLabelPositionCustom = 7;
    }
}
