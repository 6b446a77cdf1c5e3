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
    /// XlTimeUnit xlDays = XlTimeUnit.xlDays
    /// </code>
    /// </remarks>
    public class XlTimeUnit : System.IEquatable<XlTimeUnit>
    {
        /// <summary>
        /// The time-unit number, fixed at construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlTimeUnit v)
        {
            return v.value;
        }

        /// <summary>
        /// This is the only way to get an instance, and each call returns a new object.
        /// </summary>
        public static implicit operator XlTimeUnit(int v)
        {
            return new XlTimeUnit(v);
        }

        /// <summary>
        /// Compares values. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlTimeUnit x, XlTimeUnit y)
        {
            // The casts to object make this a reference test, preventing recursion.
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

        public static bool operator !=(XlTimeUnit x, XlTimeUnit y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the ints match.
        /// </summary>
        public virtual bool Equals(XlTimeUnit other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Any non-XlTimeUnit argument gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlTimeUnit other = obj as XlTimeUnit;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// The value is the hash, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlTimeUnit(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. They run 0, 1, 2 for days, months and years.
        /// </summary>
        public static readonly int xlDays = 0;
        public static readonly int xlMonths = 1;
        public static readonly int xlYears = 2;
    }
}
