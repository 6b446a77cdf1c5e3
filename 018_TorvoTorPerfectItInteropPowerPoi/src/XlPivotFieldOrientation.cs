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
    /// XlPivotFieldOrientation xlColumnField = XlPivotFieldOrientation.xlColumnField
    /// </code>
    /// </remarks>
    public class XlPivotFieldOrientation : System.IEquatable<XlPivotFieldOrientation>
    {
        /// <summary>
        /// The orientation number, fixed at construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlPivotFieldOrientation v)
        {
            return v.value;
        }

        /// <summary>
        /// This is the only way to create an instance, and it returns a new object each time.
        /// </summary>
        public static implicit operator XlPivotFieldOrientation(int v)
        {
            return new XlPivotFieldOrientation(v);
        }

        /// <summary>
        /// Both null gives true, exactly one null gives false, and otherwise the ints are compared.
        /// </summary>
        public static bool operator ==(XlPivotFieldOrientation x, XlPivotFieldOrientation y)
        {
            // The casts to object keep this a reference comparison and avoid recursion.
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

        public static bool operator !=(XlPivotFieldOrientation x, XlPivotFieldOrientation y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the stored values match.
        /// </summary>
        public virtual bool Equals(XlPivotFieldOrientation other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Other types, including boxed ints, never compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlPivotFieldOrientation other = obj as XlPivotFieldOrientation;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// The value serves as the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlPivotFieldOrientation(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. xlHidden is 0, the only zero member in this set.
        /// </summary>
        public static readonly int xlColumnField = 2;
        public static readonly int xlDataField = 4;
        public static readonly int xlHidden = 0;
        public static readonly int xlPageField = 3;
        public static readonly int xlRowField = 1;
    }
}
