/*
 * Gives each set of chart-formatting options its own small reference type that holds one int code.
 * A code can travel as a typed value and still turn back into a plain int wherever one is needed.
 * Every type follows the same pattern: an implicit conversion from int is the only way to make an
 * instance outside the type, and an implicit conversion back to int reads the stored code.
 * Equality, inequality and hash codes depend on that code alone. The named codes are static
 * readonly int fields, not instances, and no conversion checks its input, so any int is accepted.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    /// <summary>
    /// The code is fixed at construction and never changes afterward, so an instance keeps the same
    /// hash code for its whole life and can serve as a dictionary key.
    /// </summary>
    public class XlErrorBarInclude : System.IEquatable<XlErrorBarInclude> {
        /// <summary>
        /// The only instance state. Every member below reads it, and nothing writes it after the
        /// constructor.
        /// </summary>
        private readonly int value;
        /// <summary>
        /// Returns the stored code. Converting a null reference reads a member of null and throws
        /// NullReferenceException, so a wrapper that may be null has to be tested before it is used
        /// as an int.
        /// </summary>
        public static implicit operator int(XlErrorBarInclude v) {
            return v.value;
        }
        /// <summary>
        /// Allocates a new wrapper on every call. Converting 2 twice gives two distinct objects
        /// that are equal by value but not by reference.
        /// </summary>
        public static implicit operator XlErrorBarInclude(int v) {
            return new XlErrorBarInclude(v);
        }
        /// <summary>
        /// Null handling lives here rather than in Equals. The same reference, including two nulls,
        /// gives true. A null left side with a non-null right side gives false. Otherwise Equals
        /// decides, and it returns false when only the right side is null.
        /// </summary>
        public static bool operator == (XlErrorBarInclude x, XlErrorBarInclude y) {
            // The reference test has to run before the null test on x. If the order were swapped,
            // null == null would reach the null check first and return false instead of true.
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        /// <summary>
        /// Defined as the negation of ==, so it keeps the same null rules: null != null is false,
        /// and null != wrapper is true.
        /// </summary>
        public static bool operator != (XlErrorBarInclude x, XlErrorBarInclude y) {
            return !(x == y);
        }
        /// <summary>
        /// Compares only the int codes. A null argument yields false rather than throwing.
        /// </summary>
        public virtual bool Equals(XlErrorBarInclude other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        /// <summary>
        /// The as-cast yields null for any other type, including another wrapper type or a boxed
        /// int with the same code. For example, an XlTickMark holding -4142 does not equal an
        /// XlErrorBarInclude holding -4142.
        /// </summary>
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlErrorBarInclude;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the code itself as the hash, so equal codes always get equal hashes, as Equals
        /// requires. Negative codes such as -4142 are valid hash values.
        /// </summary>
        public override int GetHashCode() {
            return value;
        }
        /// <summary>
        /// Private, so outside code cannot call new and must convert from an int. It also leaves no
        /// accessible base constructor, so no class outside this one can derive from it.
        /// </summary>
        private XlErrorBarInclude(int v) {
            this.value = v;
        }
        /// <summary>
        /// Named codes are static readonly ints, not const. They are read at run time and cannot be
        /// used as switch case labels or attribute arguments. Assigning one to an XlErrorBarInclude
        /// variable goes through the implicit conversion and creates a new wrapper.
        /// </summary>
        public static readonly int xlErrorBarIncludeBoth = 1;
        public static readonly int xlErrorBarIncludeMinusValues = 3;
        /// <summary>
        /// The only negative code in this set. The same number is the none code in XlTickMark and
        /// XlTickLabelPosition, but wrappers of those types never compare equal to this one.
        /// </summary>
        public static readonly int xlErrorBarIncludeNone = -4142;
        public static readonly int xlErrorBarIncludePlusValues = 2;
    }
    /// <summary>
    /// Same shape as XlErrorBarInclude. Assigning a wrapper of one type straight to a variable of
    /// another does not compile, because C# will not chain the conversion to int with the
    /// conversion from int.
    /// </summary>
    public class XlErrorBarType : System.IEquatable<XlErrorBarType> {
        private readonly int value;
        public static implicit operator int(XlErrorBarType v) {
            return v.value;
        }
        /// <summary>
        /// Assigning XlErrorBarType.xlErrorBarTypePercent (2) runs this conversion, and converting
        /// the result back to int returns 2.
        /// </summary>
        public static implicit operator XlErrorBarType(int v) {
            return new XlErrorBarType(v);
        }
        /// <summary>
        /// Two wrappers built separately from -4155 are different objects, so the reference test
        /// fails. The result then comes from Equals comparing -4155 with -4155, which is true.
        /// </summary>
        public static bool operator == (XlErrorBarType x, XlErrorBarType y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // Reached only when the references differ and x is non-null. A null y is then
                // handled inside Equals, which returns false.
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlErrorBarType x, XlErrorBarType y) {
            return !(x == y);
        }
        /// <summary>
        /// Marked virtual, but the private constructor leaves no class outside this one able to
        /// derive from it and override it.
        /// </summary>
        public virtual bool Equals(XlErrorBarType other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        /// <summary>
        /// A boxed int never matches here, because the as-cast does not apply the user-defined
        /// conversion from int. So wrapper.Equals((object)4) is false even when the wrapper holds
        /// 4.
        /// </summary>
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlErrorBarType;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlErrorBarType(int v) {
            this.value = v;
        }
        /// <summary>
        /// -4114 is also the custom code in XlAxisCrosses. Cast to int the two are equal, but as
        /// wrappers they are not.
        /// </summary>
        public static readonly int xlErrorBarTypeCustom = -4114;
        public static readonly int xlErrorBarTypeFixedValue = 1;
        public static readonly int xlErrorBarTypePercent = 2;
        public static readonly int xlErrorBarTypeStDev = -4155;
        /// <summary>
        /// The positive named codes here are 1, 2 and 4. The value 3 has no field but still
        /// converts without error.
        /// </summary>
        public static readonly int xlErrorBarTypeStError = 4;
    }
    /// <summary>
    /// Only two named codes, yet the wrapper accepts any int. A value of 0 converts and compares
    /// like any other.
    /// </summary>
    public class XlErrorBarDirection : System.IEquatable<XlErrorBarDirection> {
        private readonly int value;
        public static implicit operator int(XlErrorBarDirection v) {
            return v.value;
        }
        /// <summary>
        /// To move a code from another wrapper type into this one, the int step has to be written
        /// out, for example XlErrorBarDirection d = (int)other;
        /// </summary>
        public static implicit operator XlErrorBarDirection(int v) {
            return new XlErrorBarDirection(v);
        }
        public static bool operator == (XlErrorBarDirection x, XlErrorBarDirection y) {
            // Two variables that refer to the same wrapper return true here without reading either
            // code.
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlErrorBarDirection x, XlErrorBarDirection y) {
            return !(x == y);
        }
        public virtual bool Equals(XlErrorBarDirection other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        /// <summary>
        /// Because the parameter is object, calls that pass a wrapper of any other type in this
        /// namespace land here and return false.
        /// </summary>
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlErrorBarDirection;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        /// <summary>
        /// With only -4168 and 1 named, a dictionary keyed by this type hashes those two numbers
        /// directly.
        /// </summary>
        public override int GetHashCode() {
            return value;
        }
        private XlErrorBarDirection(int v) {
            this.value = v;
        }
        /// <summary>
        /// Fields are not listed in numeric order: -4168 comes before 1. Nothing in the class
        /// depends on the order of the fields.
        /// </summary>
        public static readonly int xlChartX = -4168;
        public static readonly int xlChartY = 1;
    }
    /// <summary>
    /// Named codes run from 1 to 3 with no gaps, but they are declared in descending order, so
    /// xlStackScale (3) comes first.
    /// </summary>
    public class XlChartPictureType : System.IEquatable<XlChartPictureType> {
        private readonly int value;
        public static implicit operator int(XlChartPictureType v) {
            return v.value;
        }
        /// <summary>
        /// Each call allocates, so converting the same named code in a loop creates a new object
        /// per iteration.
        /// </summary>
        public static implicit operator XlChartPictureType(int v) {
            return new XlChartPictureType(v);
        }
        public static bool operator == (XlChartPictureType x, XlChartPictureType y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // For two separate wrappers of 3, this line returns true through the int
                // comparison in Equals.
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlChartPictureType x, XlChartPictureType y) {
            return !(x == y);
        }
        /// <summary>
        /// Compares codes only. Two xlStack wrappers made at different times are equal.
        /// </summary>
        public virtual bool Equals(XlChartPictureType other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlChartPictureType;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        /// <summary>
        /// Codes 1 to 3 hash to 1 to 3 directly.
        /// </summary>
        public override int GetHashCode() {
            return value;
        }
        private XlChartPictureType(int v) {
            this.value = v;
        }
        public static readonly int xlStackScale = 3;
        public static readonly int xlStack = 2;
        public static readonly int xlStretch = 1;
    }
    /// <summary>
    /// The largest set in this file. Its named codes are 0 and 2 through 32, so 1 is the only gap
    /// in that range. Converting 1 still succeeds, because nothing checks membership.
    /// </summary>
    public class XlChartItem : System.IEquatable<XlChartItem> {
        private readonly int value;
        public static implicit operator int(XlChartItem v) {
            return v.value;
        }
        /// <summary>
        /// Any int passes through unchanged, including values above 32 or below 0, and the result
        /// compares and hashes like a named code.
        /// </summary>
        public static implicit operator XlChartItem(int v) {
            return new XlChartItem(v);
        }
        public static bool operator == (XlChartItem x, XlChartItem y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // Equality is plain int equality, so there is no ordering or grouping between
                // codes. For example, 10 (xlXErrorBars) and 11 (xlYErrorBars) are simply unequal,
                // and neither equals 9 (xlErrorBars).
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlChartItem x, XlChartItem y) {
            return !(x == y);
        }
        /// <summary>
        /// A null other returns false, so comparing a live item with a missing one never throws
        /// here.
        /// </summary>
        public virtual bool Equals(XlChartItem other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        /// <summary>
        /// The earlier obj null test and the later null test on the cast result both end at false.
        /// Either way, null or a different type gives false.
        /// </summary>
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlChartItem;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        /// <summary>
        /// Hashes spread over 0 to 32 for named codes, each distinct, so no two named items collide
        /// in a hash set.
        /// </summary>
        public override int GetHashCode() {
            return value;
        }
        /// <summary>
        /// Only the implicit conversion from int calls this. There is no static factory and no
        /// cached instances.
        /// </summary>
        private XlChartItem(int v) {
            this.value = v;
        }
        /// <summary>
        /// 0 is a named code here. A default int converted to XlChartItem equals xlDataLabel, while
        /// an XlChartItem field left unassigned is null and differs from it.
        /// </summary>
        public static readonly int xlDataLabel = 0;
        public static readonly int xlChartArea = 2;
        public static readonly int xlSeries = 3;
        public static readonly int xlChartTitle = 4;
        public static readonly int xlWalls = 5;
        public static readonly int xlCorners = 6;
        public static readonly int xlDataTable = 7;
        public static readonly int xlTrendline = 8;
        public static readonly int xlErrorBars = 9;
        public static readonly int xlXErrorBars = 10;
        public static readonly int xlYErrorBars = 11;
        public static readonly int xlLegendEntry = 12;
        public static readonly int xlLegendKey = 13;
        public static readonly int xlShape = 14;
        public static readonly int xlMajorGridlines = 15;
        public static readonly int xlMinorGridlines = 16;
        public static readonly int xlAxisTitle = 17;
        public static readonly int xlUpBars = 18;
        public static readonly int xlPlotArea = 19;
        public static readonly int xlDownBars = 20;
        public static readonly int xlAxis = 21;
        public static readonly int xlSeriesLines = 22;
        public static readonly int xlFloor = 23;
        public static readonly int xlLegend = 24;
        public static readonly int xlHiLoLines = 25;
        public static readonly int xlDropLines = 26;
        public static readonly int xlRadarAxisLabels = 27;
        /// <summary>
        /// xlNothing is 28, not 0. A wrapper holding 0 is the xlDataLabel code.
        /// </summary>
        public static readonly int xlNothing = 28;
        public static readonly int xlLeaderLines = 29;
        public static readonly int xlDisplayUnitLabel = 30;
        public static readonly int xlPivotChartFieldButton = 31;
        /// <summary>
        /// xlPivotChartDropZone, at 32, is the highest named code.
        /// </summary>
        public static readonly int xlPivotChartDropZone = 32;
    }
    /// <summary>
    /// Named codes fill 0 to 5 without gaps and are declared in ascending order.
    /// </summary>
    public class XlBarShape : System.IEquatable<XlBarShape> {
        private readonly int value;
        public static implicit operator int(XlBarShape v) {
            return v.value;
        }
        /// <summary>
        /// Converting 6 or -1 gives a wrapper that matches no field but is still accepted.
        /// </summary>
        public static implicit operator XlBarShape(int v) {
            return new XlBarShape(v);
        }
        public static bool operator == (XlBarShape x, XlBarShape y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // Separate xlCylinder wrappers (3) are equal here through their codes.
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlBarShape x, XlBarShape y) {
            return !(x == y);
        }
        public virtual bool Equals(XlBarShape other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlBarShape;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        /// <summary>
        /// Hashes are the codes 0 to 5 themselves.
        /// </summary>
        public override int GetHashCode() {
            return value;
        }
        private XlBarShape(int v) {
            this.value = v;
        }
        /// <summary>
        /// xlBox is 0, so default(int) converted to XlBarShape equals xlBox.
        /// </summary>
        public static readonly int xlBox = 0;
        public static readonly int xlPyramidToPoint = 1;
        public static readonly int xlPyramidToMax = 2;
        public static readonly int xlCylinder = 3;
        public static readonly int xlConeToPoint = 4;
        public static readonly int xlConeToMax = 5;
    }
    /// <summary>
    /// Holds one of two named codes, 1 and 2. There is no bool form, so testing for a cap means
    /// comparing the int to xlCap.
    /// </summary>
    public class XlEndStyleCap : System.IEquatable<XlEndStyleCap> {
        private readonly int value;
        public static implicit operator int(XlEndStyleCap v) {
            return v.value;
        }
        /// <summary>
        /// As elsewhere, there is no check, so 0 or 3 convert to wrappers that equal neither named
        /// code.
        /// </summary>
        public static implicit operator XlEndStyleCap(int v) {
            return new XlEndStyleCap(v);
        }
        public static bool operator == (XlEndStyleCap x, XlEndStyleCap y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlEndStyleCap x, XlEndStyleCap y) {
            return !(x == y);
        }
        public virtual bool Equals(XlEndStyleCap other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlEndStyleCap;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        /// <summary>
        /// With codes 1 and 2, the hash is the code itself.
        /// </summary>
        public override int GetHashCode() {
            return value;
        }
        private XlEndStyleCap(int v) {
            this.value = v;
        }
        public static readonly int xlCap = 1;
        public static readonly int xlNoCap = 2;
    }
    /// <summary>
    /// Mixes positive and negative codes. xlLinear (-4132) and xlLogarithmic (-4133) have the same
    /// numbers as XlScaleType.xlScaleLinear and XlScaleType.xlScaleLogarithmic.
    /// </summary>
    public class XlTrendlineType : System.IEquatable<XlTrendlineType> {
        private readonly int value;
        public static implicit operator int(XlTrendlineType v) {
            return v.value;
        }
        public static implicit operator XlTrendlineType(int v) {
            return new XlTrendlineType(v);
        }
        public static bool operator == (XlTrendlineType x, XlTrendlineType y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // A wrapper of -4132 here and an XlScaleType wrapper of -4132 are never compared
                // by this operator, since both sides must be XlTrendlineType.
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlTrendlineType x, XlTrendlineType y) {
            return !(x == y);
        }
        public virtual bool Equals(XlTrendlineType other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlTrendlineType;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlTrendlineType(int v) {
            this.value = v;
        }
        /// <summary>
        /// The positive codes 3 to 6 are declared in no numeric order: xlExponential is 5,
        /// xlPolynomial 3, xlPower 4 and xlMovingAvg 6.
        /// </summary>
        public static readonly int xlExponential = 5;
        public static readonly int xlLinear = -4132;
        public static readonly int xlLogarithmic = -4133;
        public static readonly int xlMovingAvg = 6;
        public static readonly int xlPolynomial = 3;
        public static readonly int xlPower = 4;
    }
    /// <summary>
    /// Codes 1, 2 and 3 are declared out of numeric order. xlValue is 2 and xlSeriesAxis is 3.
    /// </summary>
    public class XlAxisType : System.IEquatable<XlAxisType> {
        private readonly int value;
        public static implicit operator int(XlAxisType v) {
            return v.value;
        }
        public static implicit operator XlAxisType(int v) {
            return new XlAxisType(v);
        }
        public static bool operator == (XlAxisType x, XlAxisType y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // Two xlCategory wrappers (1) compare true here through Equals.
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlAxisType x, XlAxisType y) {
            return !(x == y);
        }
        public virtual bool Equals(XlAxisType other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlAxisType;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlAxisType(int v) {
            this.value = v;
        }
        /// <summary>
        /// Named codes cover 1 to 3 without gaps.
        /// </summary>
        public static readonly int xlCategory = 1;
        public static readonly int xlSeriesAxis = 3;
        public static readonly int xlValue = 2;
    }
    /// <summary>
    /// -4105 here is also the automatic code in XlCategoryType and XlTickLabelOrientation. Cast to
    /// int all three are equal, but as wrappers they are not.
    /// </summary>
    public class XlAxisCrosses : System.IEquatable<XlAxisCrosses> {
        private readonly int value;
        public static implicit operator int(XlAxisCrosses v) {
            return v.value;
        }
        public static implicit operator XlAxisCrosses(int v) {
            return new XlAxisCrosses(v);
        }
        public static bool operator == (XlAxisCrosses x, XlAxisCrosses y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // Equal codes give true regardless of which conversion produced each wrapper.
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlAxisCrosses x, XlAxisCrosses y) {
            return !(x == y);
        }
        public virtual bool Equals(XlAxisCrosses other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        /// <summary>
        /// Passing the int -4105 directly boxes it, and the as-cast on a boxed int gives null. So
        /// wrapper.Equals((object)-4105) is false even when the wrapper holds -4105.
        /// </summary>
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlAxisCrosses;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlAxisCrosses(int v) {
            this.value = v;
        }
        /// <summary>
        /// Two negative and two positive codes. The positive ones are 2 and 4, so 3 has no name.
        /// </summary>
        public static readonly int xlAxisCrossesAutomatic = -4105;
        public static readonly int xlAxisCrossesCustom = -4114;
        public static readonly int xlAxisCrossesMaximum = 2;
        public static readonly int xlAxisCrossesMinimum = 4;
    }
    /// <summary>
    /// Positive codes 2, 3 and 4 plus the -4142 none code, which XlErrorBarInclude and
    /// XlTickLabelPosition also use.
    /// </summary>
    public class XlTickMark : System.IEquatable<XlTickMark> {
        private readonly int value;
        public static implicit operator int(XlTickMark v) {
            return v.value;
        }
        public static implicit operator XlTickMark(int v) {
            return new XlTickMark(v);
        }
        public static bool operator == (XlTickMark x, XlTickMark y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // A wrapper of -4142 equals any other XlTickMark of -4142, but not an
                // XlErrorBarInclude of -4142, because this operator only accepts XlTickMark
                // operands.
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlTickMark x, XlTickMark y) {
            return !(x == y);
        }
        public virtual bool Equals(XlTickMark other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlTickMark;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlTickMark(int v) {
            this.value = v;
        }
        /// <summary>
        /// xlTickMarkCross (4) is listed first, though the fields are not in numeric order.
        /// </summary>
        public static readonly int xlTickMarkCross = 4;
        public static readonly int xlTickMarkInside = 2;
        public static readonly int xlTickMarkNone = -4142;
        public static readonly int xlTickMarkOutside = 3;
    }
    /// <summary>
    /// Only two named codes, both negative and both also found in XlTrendlineType.
    /// </summary>
    public class XlScaleType : System.IEquatable<XlScaleType> {
        private readonly int value;
        public static implicit operator int(XlScaleType v) {
            return v.value;
        }
        public static implicit operator XlScaleType(int v) {
            return new XlScaleType(v);
        }
        public static bool operator == (XlScaleType x, XlScaleType y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlScaleType x, XlScaleType y) {
            return !(x == y);
        }
        public virtual bool Equals(XlScaleType other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlScaleType;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlScaleType(int v) {
            this.value = v;
        }
        /// <summary>
        /// -4132 and -4133 are adjacent numbers. Nothing here relates them beyond their int values.
        /// </summary>
        public static readonly int xlScaleLinear = -4132;
        public static readonly int xlScaleLogarithmic = -4133;
    }
    /// <summary>
    /// Three negative codes and one positive (4). The none code -4142 matches XlTickMark and
    /// XlErrorBarInclude.
    /// </summary>
    public class XlTickLabelPosition : System.IEquatable<XlTickLabelPosition> {
        private readonly int value;
        public static implicit operator int(XlTickLabelPosition v) {
            return v.value;
        }
        public static implicit operator XlTickLabelPosition(int v) {
            return new XlTickLabelPosition(v);
        }
        public static bool operator == (XlTickLabelPosition x, XlTickLabelPosition y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlTickLabelPosition x, XlTickLabelPosition y) {
            return !(x == y);
        }
        /// <summary>
        /// A null other returns false, so a position compared against a missing one is simply
        /// unequal.
        /// </summary>
        public virtual bool Equals(XlTickLabelPosition other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlTickLabelPosition;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlTickLabelPosition(int v) {
            this.value = v;
        }
        /// <summary>
        /// High and low are -4127 and -4134. The next-to-axis code, 4, is the only positive one.
        /// </summary>
        public static readonly int xlTickLabelPositionHigh = -4127;
        public static readonly int xlTickLabelPositionLow = -4134;
        public static readonly int xlTickLabelPositionNextToAxis = 4;
        public static readonly int xlTickLabelPositionNone = -4142;
    }
    /// <summary>
    /// Codes 0, 1 and 2, so default(int) converted to XlTimeUnit equals xlDays.
    /// </summary>
    public class XlTimeUnit : System.IEquatable<XlTimeUnit> {
        private readonly int value;
        public static implicit operator int(XlTimeUnit v) {
            return v.value;
        }
        public static implicit operator XlTimeUnit(int v) {
            return new XlTimeUnit(v);
        }
        public static bool operator == (XlTimeUnit x, XlTimeUnit y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlTimeUnit x, XlTimeUnit y) {
            return !(x == y);
        }
        public virtual bool Equals(XlTimeUnit other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlTimeUnit;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlTimeUnit(int v) {
            this.value = v;
        }
        /// <summary>
        /// xlDays at 0 means an int field never set before conversion reads as days.
        /// </summary>
        public static readonly int xlDays = 0;
        public static readonly int xlMonths = 1;
        public static readonly int xlYears = 2;
    }
    /// <summary>
    /// The two positive codes are 2 and 3, plus the shared automatic code -4105.
    /// </summary>
    public class XlCategoryType : System.IEquatable<XlCategoryType> {
        private readonly int value;
        public static implicit operator int(XlCategoryType v) {
            return v.value;
        }
        public static implicit operator XlCategoryType(int v) {
            return new XlCategoryType(v);
        }
        public static bool operator == (XlCategoryType x, XlCategoryType y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlCategoryType x, XlCategoryType y) {
            return !(x == y);
        }
        public virtual bool Equals(XlCategoryType other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlCategoryType;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlCategoryType(int v) {
            this.value = v;
        }
        /// <summary>
        /// 1 has no named field here, though it converts like any other int.
        /// </summary>
        public static readonly int xlCategoryScale = 2;
        public static readonly int xlTimeScale = 3;
        public static readonly int xlAutomaticScale = -4105;
    }
    /// <summary>
    /// Every named code is negative, running from -2 for xlHundreds down to -10 for
    /// xlMillionMillions in steps of one. -1 and 0 have no named field.
    /// </summary>
    public class XlDisplayUnit : System.IEquatable<XlDisplayUnit> {
        private readonly int value;
        public static implicit operator int(XlDisplayUnit v) {
            return v.value;
        }
        public static implicit operator XlDisplayUnit(int v) {
            return new XlDisplayUnit(v);
        }
        public static bool operator == (XlDisplayUnit x, XlDisplayUnit y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // Wrappers of -6 and -6 compare true. -6 and -7 differ even though the two values
                // are adjacent in the list.
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlDisplayUnit x, XlDisplayUnit y) {
            return !(x == y);
        }
        public virtual bool Equals(XlDisplayUnit other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlDisplayUnit;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlDisplayUnit(int v) {
            this.value = v;
        }
        /// <summary>
        /// Fields run in descending order of value, one step apart, from -2 to -10.
        /// </summary>
        public static readonly int xlHundreds = -2;
        public static readonly int xlThousands = -3;
        public static readonly int xlTenThousands = -4;
        public static readonly int xlHundredThousands = -5;
        public static readonly int xlMillions = -6;
        public static readonly int xlTenMillions = -7;
        public static readonly int xlHundredMillions = -8;
        public static readonly int xlThousandMillions = -9;
        public static readonly int xlMillionMillions = -10;
    }
    /// <summary>
    /// Its four codes reappear with the same numbers in XlTickLabelOrientation, which adds -4105.
    /// Moving between the two needs an explicit int step, for example XlTickLabelOrientation t =
    /// (int)orientation;
    /// </summary>
    public class XlOrientation : System.IEquatable<XlOrientation> {
        private readonly int value;
        public static implicit operator int(XlOrientation v) {
            return v.value;
        }
        public static implicit operator XlOrientation(int v) {
            return new XlOrientation(v);
        }
        public static bool operator == (XlOrientation x, XlOrientation y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlOrientation x, XlOrientation y) {
            return !(x == y);
        }
        public virtual bool Equals(XlOrientation other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlOrientation;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlOrientation(int v) {
            this.value = v;
        }
        /// <summary>
        /// All four codes are negative. Their order in the file does not follow their values.
        /// </summary>
        public static readonly int xlDownward = -4170;
        public static readonly int xlHorizontal = -4128;
        public static readonly int xlUpward = -4171;
        public static readonly int xlVertical = -4166;
    }
    /// <summary>
    /// Holds the four XlOrientation numbers plus -4105 for automatic. Equality still keeps the two
    /// types apart.
    /// </summary>
    public class XlTickLabelOrientation : System.IEquatable<XlTickLabelOrientation> {
        private readonly int value;
        public static implicit operator int(XlTickLabelOrientation v) {
            return v.value;
        }
        public static implicit operator XlTickLabelOrientation(int v) {
            return new XlTickLabelOrientation(v);
        }
        public static bool operator == (XlTickLabelOrientation x, XlTickLabelOrientation y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlTickLabelOrientation x, XlTickLabelOrientation y) {
            return !(x == y);
        }
        public virtual bool Equals(XlTickLabelOrientation other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlTickLabelOrientation;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlTickLabelOrientation(int v) {
            this.value = v;
        }
        /// <summary>
        /// -4105 is the only code here with no counterpart in XlOrientation.
        /// </summary>
        public static readonly int xlTickLabelOrientationAutomatic = -4105;
        public static readonly int xlTickLabelOrientationDownward = -4170;
        public static readonly int xlTickLabelOrientationHorizontal = -4128;
        public static readonly int xlTickLabelOrientationUpward = -4171;
        public static readonly int xlTickLabelOrientationVertical = -4166;
    }
    /// <summary>
    /// Three named codes, 1 to 3, with no gaps.
    /// </summary>
    public class XlDisplayBlanksAs : System.IEquatable<XlDisplayBlanksAs> {
        private readonly int value;
        public static implicit operator int(XlDisplayBlanksAs v) {
            return v.value;
        }
        public static implicit operator XlDisplayBlanksAs(int v) {
            return new XlDisplayBlanksAs(v);
        }
        public static bool operator == (XlDisplayBlanksAs x, XlDisplayBlanksAs y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlDisplayBlanksAs x, XlDisplayBlanksAs y) {
            return !(x == y);
        }
        public virtual bool Equals(XlDisplayBlanksAs other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlDisplayBlanksAs;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlDisplayBlanksAs(int v) {
            this.value = v;
        }
        /// <summary>
        /// xlZero is 2, not 0. A wrapper of 0 matches no named code here.
        /// </summary>
        public static readonly int xlInterpolated = 3;
        public static readonly int xlNotPlotted = 1;
        public static readonly int xlZero = 2;
    }
    /// <summary>
    /// Eleven named codes: 0 through 7 plus -4108, -4131 and -4152, which share their numbers with
    /// the center, left and right codes of XlHAlign.
    /// </summary>
    public class XlDataLabelPosition : System.IEquatable<XlDataLabelPosition> {
        private readonly int value;
        public static implicit operator int(XlDataLabelPosition v) {
            return v.value;
        }
        public static implicit operator XlDataLabelPosition(int v) {
            return new XlDataLabelPosition(v);
        }
        public static bool operator == (XlDataLabelPosition x, XlDataLabelPosition y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // Separate wrappers of 5 (xlLabelPositionBestFit) compare true here through their
                // codes.
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlDataLabelPosition x, XlDataLabelPosition y) {
            return !(x == y);
        }
        public virtual bool Equals(XlDataLabelPosition other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlDataLabelPosition;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlDataLabelPosition(int v) {
            this.value = v;
        }
        /// <summary>
        /// -4108 is also the center code in XlHAlign and XlVAlign.
        /// </summary>
        public static readonly int xlLabelPositionCenter = -4108;
        public static readonly int xlLabelPositionAbove = 0;
        public static readonly int xlLabelPositionBelow = 1;
        public static readonly int xlLabelPositionLeft = -4131;
        public static readonly int xlLabelPositionRight = -4152;
        public static readonly int xlLabelPositionOutsideEnd = 2;
        public static readonly int xlLabelPositionInsideEnd = 3;
        public static readonly int xlLabelPositionInsideBase = 4;
        public static readonly int xlLabelPositionBestFit = 5;
        public static readonly int xlLabelPositionMixed = 6;
        public static readonly int xlLabelPositionCustom = 7;
    }
    /// <summary>
    /// Named codes fill 0 to 4, and xlHidden is 0, so default(int) converted to this type equals
    /// xlHidden.
    /// </summary>
    public class XlPivotFieldOrientation : System.IEquatable<XlPivotFieldOrientation> {
        private readonly int value;
        public static implicit operator int(XlPivotFieldOrientation v) {
            return v.value;
        }
        public static implicit operator XlPivotFieldOrientation(int v) {
            return new XlPivotFieldOrientation(v);
        }
        public static bool operator == (XlPivotFieldOrientation x, XlPivotFieldOrientation y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlPivotFieldOrientation x, XlPivotFieldOrientation y) {
            return !(x == y);
        }
        public virtual bool Equals(XlPivotFieldOrientation other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlPivotFieldOrientation;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlPivotFieldOrientation(int v) {
            this.value = v;
        }
        /// <summary>
        /// Declared in no numeric order: xlColumnField is 2 and xlRowField is 1.
        /// </summary>
        public static readonly int xlColumnField = 2;
        public static readonly int xlDataField = 4;
        public static readonly int xlHidden = 0;
        public static readonly int xlPageField = 3;
        public static readonly int xlRowField = 1;
    }
    /// <summary>
    /// Eight named codes. -4117 and -4130 are shared with XlVAlign, and -4108 with XlVAlign and
    /// XlDataLabelPosition.
    /// </summary>
    public class XlHAlign : System.IEquatable<XlHAlign> {
        private readonly int value;
        public static implicit operator int(XlHAlign v) {
            return v.value;
        }
        public static implicit operator XlHAlign(int v) {
            return new XlHAlign(v);
        }
        public static bool operator == (XlHAlign x, XlHAlign y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                // An XlHAlign of -4108 and an XlVAlign of -4108 never meet here, because both
                // operands must be XlHAlign.
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlHAlign x, XlHAlign y) {
            return !(x == y);
        }
        public virtual bool Equals(XlHAlign other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlHAlign;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        public override int GetHashCode() {
            return value;
        }
        private XlHAlign(int v) {
            this.value = v;
        }
        /// <summary>
        /// Five negative codes and three positive ones (1, 5 and 7).
        /// </summary>
        public static readonly int xlHAlignCenter = -4108;
        public static readonly int xlHAlignCenterAcrossSelection = 7;
        public static readonly int xlHAlignDistributed = -4117;
        public static readonly int xlHAlignFill = 5;
        public static readonly int xlHAlignGeneral = 1;
        public static readonly int xlHAlignJustify = -4130;
        public static readonly int xlHAlignLeft = -4131;
        public static readonly int xlHAlignRight = -4152;
    }
    /// <summary>
    /// Five named codes, all negative. -4108, -4117 and -4130 match numbers in XlHAlign.
    /// </summary>
    public class XlVAlign : System.IEquatable<XlVAlign> {
        private readonly int value;
        public static implicit operator int(XlVAlign v) {
            return v.value;
        }
        public static implicit operator XlVAlign(int v) {
            return new XlVAlign(v);
        }
        public static bool operator == (XlVAlign x, XlVAlign y) {
            if (!object.ReferenceEquals(x, y)) {
                if (object.ReferenceEquals(x, null)) {
                    return false;
                }
                return x.Equals(y);
            }
            return true;
        }
        public static bool operator != (XlVAlign x, XlVAlign y) {
            return !(x == y);
        }
        public virtual bool Equals(XlVAlign other) {
            if (!object.ReferenceEquals(other, null)) {
                return value.Equals(other.value);
            }
            return false;
        }
        public override bool Equals(object obj) {
            if (!object.ReferenceEquals(obj, null)) {
                var other = obj as XlVAlign;
                if (!object.ReferenceEquals(other, null)) {
                    return Equals(other);
                }
            }
            return false;
        }
        /// <summary>
        /// Negative codes hash to themselves, so -4160 and -4107 are distinct hash values.
        /// </summary>
        public override int GetHashCode() {
            return value;
        }
        private XlVAlign(int v) {
            this.value = v;
        }
        public static readonly int xlVAlignBottom = -4107;
        public static readonly int xlVAlignCenter = -4108;
        public static readonly int xlVAlignDistributed = -4117;
        public static readonly int xlVAlignJustify = -4130;
        /// <summary>
        /// xlVAlignTop at -4160 is the lowest named code in this set.
        /// </summary>
        public static readonly int xlVAlignTop = -4160;
    }
}
