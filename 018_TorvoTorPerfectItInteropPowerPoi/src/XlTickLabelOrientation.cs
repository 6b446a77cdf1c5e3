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
    /// XlTickLabelOrientation xlTickLabelOrientationAutomatic = XlTickLabelOrientation.xlTickLabelOrientationAutomatic
    /// </code>
    /// </remarks>
    public class XlTickLabelOrientation : System.IEquatable<XlTickLabelOrientation>
    {
        /// <summary>
        /// The orientation number, readonly after construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlTickLabelOrientation v)
        {
            return v.value;
        }

        /// <summary>
        /// The constructor is private; this conversion creates a new object on each call.
        /// </summary>
        public static implicit operator XlTickLabelOrientation(int v)
        {
            return new XlTickLabelOrientation(v);
        }

        /// <summary>
        /// Both null gives true, exactly one null gives false, and otherwise the values are
        /// compared.
        /// </summary>
        public static bool operator ==(XlTickLabelOrientation x, XlTickLabelOrientation y)
        {
            // The casts to object force a reference check, preventing recursion.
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

        public static bool operator !=(XlTickLabelOrientation x, XlTickLabelOrientation y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the two values match.
        /// </summary>
        public virtual bool Equals(XlTickLabelOrientation other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Any argument that is not an XlTickLabelOrientation gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlTickLabelOrientation other = obj as XlTickLabelOrientation;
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

        private XlTickLabelOrientation(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. Automatic is -4105, the same as
        /// XlConstants.xlAutomatic; the other members are distinct negative numbers.
        /// </summary>
        public static readonly int xlTickLabelOrientationAutomatic = (-4105);
        public static readonly int xlTickLabelOrientationDownward = (-4170);
        public static readonly int xlTickLabelOrientationHorizontal = (-4128);
        public static readonly int xlTickLabelOrientationUpward = (-4171);
        public static readonly int xlTickLabelOrientationVertical = (-4166);
    }
}
