namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlPattern constants.
    /// </summary>
    public class XlPattern : IEquatable<XlPattern>
    {
        /// <summary>
        /// The xlAutomatic constant.
        /// </summary>
        public static readonly int xlPatternAutomatic = -4105;

        /// <summary>
        /// The xlChecker constant.
        /// </summary>
        public static readonly int xlPatternChecker = 9;

        /// <summary>
        /// The xlCrissCross constant.
        /// </summary>
        public static readonly int xlPatternCrissCross = 16;

        /// <summary>
        /// The xlDown constant.
        /// </summary>
        public static readonly int xlPatternDown = -4121;

        /// <summary>
        /// The xlGray16 constant.
        /// </summary>
        public static readonly int xlPatternGray16 = 17;

        /// <summary>
        /// The xlGray25 constant.
        /// </summary>
        public static readonly int xlPatternGray25 = -4124;

        /// <summary>
        /// The xlGray50 constant.
        /// </summary>
        public static readonly int xlPatternGray50 = -4125;

        /// <summary>
        /// The xlGray75 constant.
        /// </summary>
        public static readonly int xlPatternGray75 = -4126;

        /// <summary>
        /// The xlGray8 constant.
        /// </summary>
        public static readonly int xlPatternGray8 = 18;

        /// <summary>
        /// The xlGrid constant.
        /// </summary>
        public static readonly int xlPatternGrid = 15;

        /// <summary>
        /// The xlHorizontal constant.
        /// </summary>
        public static readonly int xlPatternHorizontal = -4128;

        /// <summary>
        /// The xlLightDown constant.
        /// </summary>
        public static readonly int xlPatternLightDown = 13;

        /// <summary>
        /// The xlLightHorizontal constant.
        /// </summary>
        public static readonly int xlPatternLightHorizontal = 11;

        /// <summary>
        /// The xlLightUp constant.
        /// </summary>
        public static readonly int xlPatternLightUp = 14;

        /// <summary>
        /// The xlLightVertical constant.
        /// </summary>
        public static readonly int xlPatternLightVertical = 12;

        /// <summary>
        /// The xlNone constant.
        /// </summary>
        public static readonly int xlPatternNone = -4142;

        /// <summary>
        /// The xlSemiGray75 constant.
        /// </summary>
        public static readonly int xlPatternSemiGray75 = 10;

        /// <summary>
        /// The xlSolid constant.
        /// </summary>
        public static readonly int xlPatternSolid = 1;

        /// <summary>
        /// The xlUp constant.
        /// </summary>
        public static readonly int xlPatternUp = -4162;

        /// <summary>
        /// The xlVertical constant.
        /// </summary>
        public static readonly int xlPatternVertical = -4166;

        /// <summary>
        /// The xlLinearGradient constant.
        /// </summary>
        public static readonly int xlPatternLinearGradient = 4000;

        /// <summary>
        /// The xlRectangularGradient constant.
        /// </summary>
        public static readonly int xlPatternRectangularGradient = 4001;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Converting a null XlPattern to int throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlPattern v) => v.value;

        /// <summary>
        /// No range check is made, so any int becomes a pattern, not just the listed constants such
        /// as -4105 or 4001. Each call allocates a new instance.
        /// </summary>
        public static implicit operator XlPattern(int v) => new XlPattern(v);

        /// <summary>
        /// The first check makes null == null true and handles the same instance without a call.
        /// Otherwise the left operand must be non-null and its value must match.
        /// </summary>
        public static bool operator ==(XlPattern x, XlPattern y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        /// <summary>
        /// Defined as the exact negation of ==, so both operators always agree.
        /// </summary>
        public static bool operator !=(XlPattern x, XlPattern y) => !(x == y);

        /// <summary>
        /// Equality is decided only by the integer. Two separately converted 9s are equal.
        /// </summary>
        public virtual bool Equals(XlPattern other) =>
            (other is object) && value.Equals(other.value);

        /// <summary>
        /// Values of any other type are unequal, even a boxed int or a different wrapper holding
        /// the same number.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlPattern z) && Equals(z);

        /// <summary>
        /// Returning the value keeps hashing consistent with Equals, so dictionary and set lookups
        /// match by number.
        /// </summary>
        public override int GetHashCode() => value;

        /// <summary>
        /// Private, so the implicit int conversion is the only way to create an instance.
        /// </summary>
        private XlPattern(int v) => value = v;
    }
}
