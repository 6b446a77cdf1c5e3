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
    /// XlErrorBarType xlErrorBarTypeCustom = XlErrorBarType.xlErrorBarTypeCustom
    /// </code>
    /// </remarks>
    public class XlErrorBarType : System.IEquatable<XlErrorBarType>
    {
        /// <summary>
        /// The bar-type number, fixed at construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlErrorBarType v)
        {
            return v.value;
        }

        /// <summary>
        /// This is the only way to create an instance, and each call allocates a new object.
        /// </summary>
        public static implicit operator XlErrorBarType(int v)
        {
            return new XlErrorBarType(v);
        }

        /// <summary>
        /// Compares values. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlErrorBarType x, XlErrorBarType y)
        {
            // The casts to object give a reference test, which avoids recursion.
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

        public static bool operator !=(XlErrorBarType x, XlErrorBarType y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the stored ints match.
        /// </summary>
        public virtual bool Equals(XlErrorBarType other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Any non-XlErrorBarType argument yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlErrorBarType other = obj as XlErrorBarType;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// The value itself is the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlErrorBarType(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. Custom is -4114, the same number as
        /// XlConstants.xlCustom.
        /// </summary>
        public static readonly int xlErrorBarTypeCustom = (-4114);
        public static readonly int xlErrorBarTypeFixedValue = 1;
        public static readonly int xlErrorBarTypePercent = 2;
        public static readonly int xlErrorBarTypeStDev = (-4155);
        public static readonly int xlErrorBarTypeStError = 4;
    }
}
