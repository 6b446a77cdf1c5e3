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
    /// XlMarkerStyle xlMarkerStyleAutomatic = XlMarkerStyle.xlMarkerStyleAutomatic
    /// </code>
    /// </remarks>
    public class XlMarkerStyle : System.IEquatable<XlMarkerStyle>
    {
        /// <summary>
        /// The marker number, readonly after construction.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlMarkerStyle v)
        {
            return v.value;
        }

        /// <summary>
        /// The constructor is private; this conversion creates a new instance on every call.
        /// </summary>
        public static implicit operator XlMarkerStyle(int v)
        {
            return new XlMarkerStyle(v);
        }

        /// <summary>
        /// Value comparison. Both null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(XlMarkerStyle x, XlMarkerStyle y)
        {
            // The casts to object force a reference check, preventing infinite recursion.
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

        public static bool operator !=(XlMarkerStyle x, XlMarkerStyle y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Equal exactly when the ints match.
        /// </summary>
        public virtual bool Equals(XlMarkerStyle other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        /// <summary>
        /// Any argument that is not an XlMarkerStyle gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                XlMarkerStyle other = obj as XlMarkerStyle;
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

        private XlMarkerStyle(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are ints converted on assignment. Automatic, None and X reuse -4105, -4142 and
        /// -4168 from other sets, so a bare int does not reveal which set it came from.
        /// </summary>
        public static readonly int xlMarkerStyleAutomatic = (-4105);
        public static readonly int xlMarkerStyleCircle = 8;
        public static readonly int xlMarkerStyleDash = (-4115);
        public static readonly int xlMarkerStyleDiamond = 2;
        public static readonly int xlMarkerStyleDot = (-4118);
        public static readonly int xlMarkerStyleNone = (-4142);
        public static readonly int xlMarkerStylePicture = (-4147);
        public static readonly int xlMarkerStylePlus = 9;
        public static readonly int xlMarkerStyleSquare = 1;
        public static readonly int xlMarkerStyleStar = 5;
        public static readonly int xlMarkerStyleTriangle = 3;
        public static readonly int xlMarkerStyleX = (-4168);
    }
}
