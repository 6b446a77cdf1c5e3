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
    /// XlDataLabelsType xlDataLabelsShowNone = XlDataLabelsType.xlDataLabelsShowNone
    /// </code>
    /// </remarks>
    public class XlDataLabelsType : System.IEquatable<XlDataLabelsType>
    {
        /// <summary>
        /// The label-type number, fixed once the instance is constructed.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlDataLabelsType v)
        {
            return v.value;
        }

        /// <summary>
        /// This is the only path to an instance, and it allocates a new object on every call.
        /// </summary>
        public static implicit operator XlDataLabelsType(int v)
        {
            return new XlDataLabelsType(v);
        }

        /// <summary>
        /// Compares values. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlDataLabelsType x, XlDataLabelsType y)
        {
            // The casts to object force a reference check, so this operator does not call itself.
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

        public static bool operator !=(XlDataLabelsType x, XlDataLabelsType y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the stored ints match.
        /// </summary>
        public virtual bool Equals(XlDataLabelsType other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Any non-XlDataLabelsType argument, such as a boxed int, yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlDataLabelsType other = obj as XlDataLabelsType;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Returns the value directly, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlDataLabelsType(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints that convert on assignment. ShowNone is -4142, the same number
        /// XlConstants.xlNone holds.
        /// </summary>
        public static readonly int xlDataLabelsShowNone = (-4142);
        public static readonly int xlDataLabelsShowValue = 2;
        public static readonly int xlDataLabelsShowPercent = 3;
        public static readonly int xlDataLabelsShowLabel = 4;
        public static readonly int xlDataLabelsShowLabelAndPercent = 5;
        public static readonly int xlDataLabelsShowBubbleSizes = 6;
    }
}
