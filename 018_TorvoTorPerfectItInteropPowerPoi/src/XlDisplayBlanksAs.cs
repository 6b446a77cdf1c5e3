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
    /// XlDisplayBlanksAs xlInterpolated = XlDisplayBlanksAs.xlInterpolated
    /// </code>
    /// </remarks>
    public class XlDisplayBlanksAs : System.IEquatable<XlDisplayBlanksAs>
    {
        /// <summary>
        /// Fixed when the instance is constructed, so the value used for hashing never changes.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlDisplayBlanksAs v)
        {
            return v.value;
        }

        /// <summary>
        /// The constructor is private, so every instance comes from here, and each one is a fresh
        /// object.
        /// </summary>
        public static implicit operator XlDisplayBlanksAs(int v)
        {
            return new XlDisplayBlanksAs(v);
        }

        /// <summary>
        /// Value equality. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlDisplayBlanksAs x, XlDisplayBlanksAs y)
        {
            // The casts to object make this a reference test, preventing recursion into this
            // operator.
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

        public static bool operator !=(XlDisplayBlanksAs x, XlDisplayBlanksAs y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the two ints match.
        /// </summary>
        public virtual bool Equals(XlDisplayBlanksAs other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Objects of other types, including boxed ints, never compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlDisplayBlanksAs other = obj as XlDisplayBlanksAs;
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

        private XlDisplayBlanksAs(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints, not instances, and convert on assignment. The set starts at 1, not 0.
        /// </summary>
        public static readonly int xlInterpolated = 3;
        public static readonly int xlNotPlotted = 1;
        public static readonly int xlZero = 2;
    }
}
