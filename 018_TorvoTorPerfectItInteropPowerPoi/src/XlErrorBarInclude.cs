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
    /// XlErrorBarInclude xlErrorBarIncludeBoth = XlErrorBarInclude.xlErrorBarIncludeBoth
    /// </code>
    /// </remarks>
    public class XlErrorBarInclude : System.IEquatable<XlErrorBarInclude>
    {
        /// <summary>
        /// The include-mode number, readonly after construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlErrorBarInclude v)
        {
            return v.value;
        }

        /// <summary>
        /// The constructor is private, so this is the sole way to get an instance, and it returns a
        /// new object each time.
        /// </summary>
        public static implicit operator XlErrorBarInclude(int v)
        {
            return new XlErrorBarInclude(v);
        }

        /// <summary>
        /// Both null gives true, exactly one null gives false, and otherwise the values are
        /// compared.
        /// </summary>
        public static bool operator ==(XlErrorBarInclude x, XlErrorBarInclude y)
        {
            // The casts to object keep this a reference check rather than a recursive call.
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

        public static bool operator !=(XlErrorBarInclude x, XlErrorBarInclude y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the ints match.
        /// </summary>
        public virtual bool Equals(XlErrorBarInclude other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Returns false for null or for any other type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlErrorBarInclude other = obj as XlErrorBarInclude;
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

        private XlErrorBarInclude(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. None is -4142, while the other three members are
        /// 1 to 3.
        /// </summary>
        public static readonly int xlErrorBarIncludeBoth = 1;
        public static readonly int xlErrorBarIncludeMinusValues = 3;
        public static readonly int xlErrorBarIncludeNone = (-4142);
        public static readonly int xlErrorBarIncludePlusValues = 2;
    }
}
