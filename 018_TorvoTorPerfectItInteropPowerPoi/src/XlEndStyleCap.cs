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
    /// XlEndStyleCap xlCap = XlEndStyleCap.xlCap
    /// </code>
    /// </remarks>
    public class XlEndStyleCap : System.IEquatable<XlEndStyleCap>
    {
        /// <summary>
        /// Set once in the constructor and never changed.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlEndStyleCap v)
        {
            return v.value;
        }

        /// <summary>
        /// The constructor is private; each conversion creates a new object, so compare instances
        /// by value rather than by reference.
        /// </summary>
        public static implicit operator XlEndStyleCap(int v)
        {
            return new XlEndStyleCap(v);
        }

        /// <summary>
        /// Both null gives true, exactly one null gives false, and otherwise the ints are compared.
        /// </summary>
        public static bool operator ==(XlEndStyleCap x, XlEndStyleCap y)
        {
            // The casts to object avoid recursive calls to this operator.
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

        public static bool operator !=(XlEndStyleCap x, XlEndStyleCap y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the ints match.
        /// </summary>
        public virtual bool Equals(XlEndStyleCap other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Any argument that is not an XlEndStyleCap gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlEndStyleCap other = obj as XlEndStyleCap;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// The value is the hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlEndStyleCap(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. There are only two members, 1 and 2.
        /// </summary>
        public static readonly int xlCap = 1;
        public static readonly int xlNoCap = 2;
    }
}
