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
    /// XlHAlign xlHAlignCenter = XlHAlign.xlHAlignCenter
    /// </code>
    /// </remarks>
    public class XlHAlign : System.IEquatable<XlHAlign>
    {
        /// <summary>
        /// The alignment number, readonly after construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlHAlign v)
        {
            return v.value;
        }

        /// <summary>
        /// The constructor is private, so each instance comes from here as a new object.
        /// </summary>
        public static implicit operator XlHAlign(int v)
        {
            return new XlHAlign(v);
        }

        /// <summary>
        /// Value equality. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlHAlign x, XlHAlign y)
        {
            // The casts to object stop this operator from calling itself.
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

        public static bool operator !=(XlHAlign x, XlHAlign y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the ints match.
        /// </summary>
        public virtual bool Equals(XlHAlign other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Other types, including boxed ints, compare unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlHAlign other = obj as XlHAlign;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Hash and equality both rest on the same int.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlHAlign(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. The set mixes negative numbers with small
        /// positive ones, so code must not assume an ordering.
        /// </summary>
        public static readonly int xlHAlignCenter = (-4108);
        public static readonly int xlHAlignCenterAcrossSelection = 7;
        public static readonly int xlHAlignDistributed = (-4117);
        public static readonly int xlHAlignFill = 5;
        public static readonly int xlHAlignGeneral = 1;
        public static readonly int xlHAlignJustify = (-4130);
        public static readonly int xlHAlignLeft = (-4131);
        public static readonly int xlHAlignRight = (-4152);
    }
}
