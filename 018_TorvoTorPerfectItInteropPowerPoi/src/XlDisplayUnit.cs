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
    /// XlDisplayUnit xlHundreds = XlDisplayUnit.xlHundreds
    /// </code>
    /// </remarks>
    public class XlDisplayUnit : System.IEquatable<XlDisplayUnit>
    {
        /// <summary>
        /// The unit number. It is readonly, which keeps equality and hashing stable.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlDisplayUnit v)
        {
            return v.value;
        }

        /// <summary>
        /// This is the only way to get an instance, and it returns a new object each time.
        /// </summary>
        public static implicit operator XlDisplayUnit(int v)
        {
            return new XlDisplayUnit(v);
        }

        /// <summary>
        /// Compares by value. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlDisplayUnit x, XlDisplayUnit y)
        {
            // The casts to object give a reference check, so this operator is not re-entered.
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

        public static bool operator !=(XlDisplayUnit x, XlDisplayUnit y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the stored values match.
        /// </summary>
        public virtual bool Equals(XlDisplayUnit other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Returns false for a boxed int or any other type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlDisplayUnit other = obj as XlDisplayUnit;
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

        private XlDisplayUnit(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints that convert on assignment. They run downward by one from -2 to -10, so a
        /// larger unit has a more negative number.
        /// </summary>
        public static readonly int xlHundreds = (-2);
        public static readonly int xlThousands = (-3);
        public static readonly int xlTenThousands = (-4);
        public static readonly int xlHundredThousands = (-5);
        public static readonly int xlMillions = (-6);
        public static readonly int xlTenMillions = (-7);
        public static readonly int xlHundredMillions = (-8);
        public static readonly int xlThousandMillions = (-9);
        public static readonly int xlMillionMillions = (-10);
    }
}
