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
    /// XlSizeRepresents xlSizeIsWidth = XlSizeRepresents.xlSizeIsWidth
    /// </code>
    /// </remarks>
    public class XlSizeRepresents : System.IEquatable<XlSizeRepresents>
    {
        /// <summary>
        /// The size-mode number, fixed at construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlSizeRepresents v)
        {
            return v.value;
        }

        /// <summary>
        /// This is the only path to an instance, and each call allocates a new object.
        /// </summary>
        public static implicit operator XlSizeRepresents(int v)
        {
            return new XlSizeRepresents(v);
        }

        /// <summary>
        /// Value comparison. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlSizeRepresents x, XlSizeRepresents y)
        {
            // The casts to object avoid recursion into this operator.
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

        public static bool operator !=(XlSizeRepresents x, XlSizeRepresents y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the ints match.
        /// </summary>
        public virtual bool Equals(XlSizeRepresents other)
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
                XlSizeRepresents other = obj as XlSizeRepresents;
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

        private XlSizeRepresents(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. Width is 2 and Area is 1.
        /// </summary>
        public static readonly int xlSizeIsWidth = 2;
        public static readonly int xlSizeIsArea = 1;
    }
}
