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
    /// XlTickMark xlTickMarkCross = XlTickMark.xlTickMarkCross
    /// </code>
    /// </remarks>
    public class XlTickMark : System.IEquatable<XlTickMark>
    {
        /// <summary>
        /// The tick-mark number, readonly after construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlTickMark v)
        {
            return v.value;
        }

        /// <summary>
        /// The constructor is private; each conversion allocates a new instance.
        /// </summary>
        public static implicit operator XlTickMark(int v)
        {
            return new XlTickMark(v);
        }

        /// <summary>
        /// Both null gives true, exactly one null gives false, and otherwise the ints are compared.
        /// </summary>
        public static bool operator ==(XlTickMark x, XlTickMark y)
        {
            // The casts to object give a reference check that avoids recursion.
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

        public static bool operator !=(XlTickMark x, XlTickMark y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the stored values match.
        /// </summary>
        public virtual bool Equals(XlTickMark other)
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
                XlTickMark other = obj as XlTickMark;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// The value doubles as the hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlTickMark(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. None is -4142, while the other members are 2 to
        /// 4.
        /// </summary>
        public static readonly int xlTickMarkCross = 4;
        public static readonly int xlTickMarkInside = 2;
        public static readonly int xlTickMarkNone = (-4142);
        public static readonly int xlTickMarkOutside = 3;
    }
}
