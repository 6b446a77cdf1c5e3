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
    /// XlLegendPosition xlLegendPositionBottom = XlLegendPosition.xlLegendPositionBottom
    /// </code>
    /// </remarks>
    public class XlLegendPosition : System.IEquatable<XlLegendPosition>
    {
        /// <summary>
        /// The legend position number, fixed once constructed.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlLegendPosition v)
        {
            return v.value;
        }

        /// <summary>
        /// This is the only way to get an instance, and each call allocates a new one.
        /// </summary>
        public static implicit operator XlLegendPosition(int v)
        {
            return new XlLegendPosition(v);
        }

        /// <summary>
        /// Both null gives true, exactly one null gives false, and otherwise the values are
        /// compared.
        /// </summary>
        public static bool operator ==(XlLegendPosition x, XlLegendPosition y)
        {
            // The casts to object make this a reference check that avoids recursion.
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

        public static bool operator !=(XlLegendPosition x, XlLegendPosition y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the two values match.
        /// </summary>
        public virtual bool Equals(XlLegendPosition other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Returns false for a boxed int or any other type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlLegendPosition other = obj as XlLegendPosition;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Returns the value as the hash, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlLegendPosition(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. Bottom, Left, Right and Top share their numbers
        /// with the matching XlConstants members.
        /// </summary>
        public static readonly int xlLegendPositionBottom = (-4107);
        public static readonly int xlLegendPositionCorner = 2;
        public static readonly int xlLegendPositionLeft = (-4131);
        public static readonly int xlLegendPositionRight = (-4152);
        public static readonly int xlLegendPositionTop = (-4160);
        public static readonly int xlLegendPositionCustom = (-4161);
    }
}
