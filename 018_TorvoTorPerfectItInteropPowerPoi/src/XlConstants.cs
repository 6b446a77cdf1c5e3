/*
 * Wraps a single int in a reference type that converts to and from int implicitly and compares by
 * that int, so values behave like enum members without needing Excel's own assembly. The named
 * members are plain int fields, so assigning one to an XlConstants variable goes through the int
 * conversion and creates a new instance each time. Equality and hashing both rest on the wrapped
 * int alone, so two separately created instances holding the same number are equal and hash alike.
 */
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
    /// XlConstants autoColor = XlConstants.xlAutomatic
    /// </code>
    /// </remarks>
    public class XlConstants : System.IEquatable<XlConstants>
    {
        private readonly int value;

        /// <summary>
        /// Unwraps the stored int, letting an instance be passed wherever an int is expected.
        /// </summary>
        public static implicit operator int(XlConstants v)
        {
            return v.value;
        }

        /// <summary>
        /// Each conversion allocates a fresh instance, so identity never matters and comparisons
        /// must go through the value-based operators below.
        /// </summary>
        public static implicit operator XlConstants(int v)
        {
            return new XlConstants(v);
        }

        public static bool operator ==(XlConstants x, XlConstants y)
        {
            // Casting one side to object selects reference equality instead of this operator,
            // which avoids recursion; it returns true for the same instance and also when both
            // sides are null.
            if (x == (object)y)
            {
                return true;
            }

            // If one is null, but not both, return false.
            if ((object)x == null)
            {
                return false;
            }

            // y may still be null here; the typed Equals returns false in that case.
            return x.Equals(y);
        }

        public static bool operator !=(XlConstants x, XlConstants y)
        {
            return !(x == y);
        }

        public virtual bool Equals(XlConstants other)
        {
            // The object cast keeps the null test from calling the overloaded == and looping back
            // into Equals.
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // The as cast yields null for any other type, including other wrapper classes with
                // the same int, so those compare unequal.
                XlConstants other = obj as XlConstants;
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Returning the int itself keeps hashing consistent with Equals: equal values give
            // equal hashes.
            return this.value;
        }

        /// <summary>
        /// Private, so the int conversion is the only way to create an instance.
        /// </summary>
        private XlConstants(int v)
        {
            this.value = v;
        }

        /// <summary>
        /// These are int, not XlConstants; for example, XlConstants c = XlConstants.xlAutomatic
        /// converts -4105 into a new wrapper.
        /// </summary>
        public static readonly int xlAutomatic = (-4105);
        public static readonly int xlCombination = (-4111);
        public static readonly int xlCustom = (-4114);
        public static readonly int xlBar = 2;
        public static readonly int xlColumn = 3;
        public static readonly int xl3DBar = (-4099);
        public static readonly int xl3DSurface = (-4103);
        public static readonly int xlDefaultAutoFormat = (-1);
        public static readonly int xlNone = (-4142);
        public static readonly int xlAbove = 0;
        public static readonly int xlBelow = 1;
        /// <summary>
        /// xlBoth shares the value 1 with xlBelow, so wrappers made from either compare equal and
        /// cannot be told apart.
        /// </summary>
        public static readonly int xlBoth = 1;
        public static readonly int xlBottom = (-4107);
        public static readonly int xlCenter = (-4108);
        public static readonly int xlChecker = 9;
        public static readonly int xlCircle = 8;
        public static readonly int xlCorner = 2;
        public static readonly int xlCrissCross = 16;
        public static readonly int xlCross = 4;
        public static readonly int xlDiamond = 2;
        public static readonly int xlDistributed = (-4117);
        public static readonly int xlFill = 5;
        public static readonly int xlFixedValue = 1;
        public static readonly int xlGeneral = 1;
        public static readonly int xlGray16 = 17;
        public static readonly int xlGray25 = (-4124);
        public static readonly int xlGray50 = (-4125);
        public static readonly int xlGray75 = (-4126);
        public static readonly int xlGray8 = 18;
        public static readonly int xlGrid = 15;
        public static readonly int xlHigh = (-4127);
        public static readonly int xlInside = 2;
        public static readonly int xlJustify = (-4130);
        public static readonly int xlLeft = (-4131);
        public static readonly int xlLightDown = 13;
        public static readonly int xlLightHorizontal = 11;
        public static readonly int xlLightUp = 14;
        public static readonly int xlLightVertical = 12;
        public static readonly int xlLow = (-4134);
        public static readonly int xlMaximum = 2;
        public static readonly int xlMinimum = 4;
        public static readonly int xlMinusValues = 3;
        public static readonly int xlNextToAxis = 4;
        public static readonly int xlOpaque = 3;
        public static readonly int xlOutside = 3;
        public static readonly int xlPercent = 2;
        public static readonly int xlPlus = 9;
        public static readonly int xlPlusValues = 2;
        public static readonly int xlRight = (-4152);
        public static readonly int xlScale = 3;
        public static readonly int xlSemiGray75 = 10;
        public static readonly int xlShowLabel = 4;
        public static readonly int xlShowLabelAndPercent = 5;
        public static readonly int xlShowPercent = 3;
        public static readonly int xlShowValue = 2;
        public static readonly int xlSingle = 2;
        public static readonly int xlSolid = 1;
        public static readonly int xlSquare = 1;
        public static readonly int xlStar = 5;
        public static readonly int xlStError = 4;
        public static readonly int xlTop = (-4160);
        public static readonly int xlTransparent = 2;
        public static readonly int xlTriangle = 3;
    }
}
