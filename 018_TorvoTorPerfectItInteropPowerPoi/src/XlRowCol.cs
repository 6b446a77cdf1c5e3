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
    /// XlRowCol xlColumns = XlRowCol.xlColumns
    /// </code>
    /// </remarks>
    public class XlRowCol : System.IEquatable<XlRowCol>
    {
        /// <summary>
        /// The row or column number, fixed at construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlRowCol v)
        {
            return v.value;
        }

        /// <summary>
        /// This is the only way to get an instance, and each call allocates a new one.
        /// </summary>
        public static implicit operator XlRowCol(int v)
        {
            return new XlRowCol(v);
        }

        /// <summary>
        /// Compares values. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlRowCol x, XlRowCol y)
        {
            // The casts to object make this a reference check and avoid recursion.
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

        public static bool operator !=(XlRowCol x, XlRowCol y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the two ints match.
        /// </summary>
        public virtual bool Equals(XlRowCol other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Any non-XlRowCol argument, including a boxed int, yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlRowCol other = obj as XlRowCol;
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

        private XlRowCol(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. Rows is 1 and Columns is 2.
        /// </summary>
        public static readonly int xlColumns = 2;
        public static readonly int xlRows = 1;
    }
}
