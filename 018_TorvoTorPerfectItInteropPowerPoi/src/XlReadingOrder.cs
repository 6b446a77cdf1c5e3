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
    /// XlReadingOrder xlContext = XlReadingOrder.xlContext
    /// </code>
    /// </remarks>
    public class XlReadingOrder : System.IEquatable<XlReadingOrder>
    {
        /// <summary>
        /// The reading-order number, readonly after construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlReadingOrder v)
        {
            return v.value;
        }

        /// <summary>
        /// The constructor is private, so every instance comes from here as a new object.
        /// </summary>
        public static implicit operator XlReadingOrder(int v)
        {
            return new XlReadingOrder(v);
        }

        /// <summary>
        /// Value equality. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlReadingOrder x, XlReadingOrder y)
        {
            // The casts to object prevent this operator from recursing into itself.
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

        public static bool operator !=(XlReadingOrder x, XlReadingOrder y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the ints match.
        /// </summary>
        public virtual bool Equals(XlReadingOrder other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Returns false for null or any other type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlReadingOrder other = obj as XlReadingOrder;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// The value doubles as the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlReadingOrder(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. The three members are consecutive, from -5002 to
        /// -5004.
        /// </summary>
        public static readonly int xlContext = (-5002);
        public static readonly int xlLTR = (-5003);
        public static readonly int xlRTL = (-5004);
    }
}
