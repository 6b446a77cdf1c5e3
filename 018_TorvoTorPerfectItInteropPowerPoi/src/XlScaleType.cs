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
    /// XlScaleType xlScaleLinear = XlScaleType.xlScaleLinear
    /// </code>
    /// </remarks>
    public class XlScaleType : System.IEquatable<XlScaleType>
    {
        /// <summary>
        /// The scale number, readonly after construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlScaleType v)
        {
            return v.value;
        }

        /// <summary>
        /// The constructor is private; each conversion returns a fresh instance.
        /// </summary>
        public static implicit operator XlScaleType(int v)
        {
            return new XlScaleType(v);
        }

        /// <summary>
        /// Both null gives true, exactly one null gives false, and otherwise the values are
        /// compared.
        /// </summary>
        public static bool operator ==(XlScaleType x, XlScaleType y)
        {
            // The casts to object give a reference test, not a recursive call.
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

        public static bool operator !=(XlScaleType x, XlScaleType y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the stored ints match.
        /// </summary>
        public virtual bool Equals(XlScaleType other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Other types never compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlScaleType other = obj as XlScaleType;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Hash and equality both use the same value.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlScaleType(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. There are two members, -4132 and -4133.
        /// </summary>
        public static readonly int xlScaleLinear = (-4132);
        public static readonly int xlScaleLogarithmic = (-4133);
    }
}
