namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlLineStyle constants.
    /// </summary>
    public class XlLineStyle : IEquatable<XlLineStyle>
    {
        /// <summary>
        /// The xlContinuous constant.
        /// </summary>
        public static readonly int xlContinuous = 1;

        /// <summary>
        /// The xlDash constant.
        /// </summary>
        public static readonly int xlDash = -4115;

        /// <summary>
        /// The xlDashDot constant.
        /// </summary>
        public static readonly int xlDashDot = 4;

        /// <summary>
        /// The xlDashDotDot constant.
        /// </summary>
        public static readonly int xlDashDotDot = 5;

        /// <summary>
        /// The xlDot constant.
        /// </summary>
        public static readonly int xlDot = -4118;

        /// <summary>
        /// The xlDouble constant.
        /// </summary>
        public static readonly int xlDouble = -4119;

        /// <summary>
        /// The xlSlantDashDot constant.
        /// </summary>
        public static readonly int xlSlantDashDot = 13;

        /// <summary>
        /// The xlLineStyleNone constant.
        /// </summary>
        public static readonly int xlLineStyleNone = -4142;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(XlLineStyle v) => v.value;

        /// <summary>
        /// Wraps any int, including numbers outside the listed styles. Each call allocates a new
        /// object.
        /// </summary>
        public static implicit operator XlLineStyle(int v) => new XlLineStyle(v);

        /// <summary>
        /// Compares by value, with the same null rules as the other wrappers: two nulls are equal,
        /// and one null is unequal.
        /// </summary>
        public static bool operator ==(XlLineStyle x, XlLineStyle y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlLineStyle x, XlLineStyle y) => !(x == y);

        /// <summary>
        /// Returns false for null. Otherwise compares the integers only.
        /// </summary>
        public virtual bool Equals(XlLineStyle other) =>
            (other is object) && value.Equals(other.value);

        /// <summary>
        /// Other types, boxed ints included, never compare equal.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlLineStyle z) && Equals(z);

        /// <summary>
        /// The hash is the style number. xlLineStyleNone hashes to -4142, the same number as
        /// xlPatternNone, but Equals keeps the two types apart.
        /// </summary>
        public override int GetHashCode() => value;

        private XlLineStyle(int v) => value = v;
    }
}
