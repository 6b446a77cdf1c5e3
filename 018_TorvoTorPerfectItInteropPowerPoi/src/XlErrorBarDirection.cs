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
    /// XlErrorBarDirection xlChartX = XlErrorBarDirection.xlChartX
    /// </code>
    /// </remarks>
    public class XlErrorBarDirection : System.IEquatable<XlErrorBarDirection>
    {
        /// <summary>
        /// The direction number, fixed at construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlErrorBarDirection v)
        {
            return v.value;
        }

        /// <summary>
        /// This is the only way to create an instance, and each call allocates a new one.
        /// </summary>
        public static implicit operator XlErrorBarDirection(int v)
        {
            return new XlErrorBarDirection(v);
        }

        /// <summary>
        /// Value comparison. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlErrorBarDirection x, XlErrorBarDirection y)
        {
            // The casts to object make this a reference comparison and prevent recursion.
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

        public static bool operator !=(XlErrorBarDirection x, XlErrorBarDirection y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the two values match.
        /// </summary>
        public virtual bool Equals(XlErrorBarDirection other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Other types, including boxed ints, are never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlErrorBarDirection other = obj as XlErrorBarDirection;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Returns the value, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }

        private XlErrorBarDirection(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. xlChartX is -4168, the same number as
        /// XlMarkerStyle.xlMarkerStyleX.
        /// </summary>
        public static readonly int xlChartX = (-4168);
        public static readonly int xlChartY = 1;
    }
}
