namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlAxisCrosses constants.
    /// </summary>
    public class XlAxisCrosses : IEquatable<XlAxisCrosses>
    {
        /// <summary>
        /// The xlAxisCrossesAutomatic constant.
        /// </summary>
        public static readonly int xlAxisCrossesAutomatic = -4105;

        /// <summary>
        /// The xlAxisCrossesCustom constant.
        /// </summary>
        public static readonly int xlAxisCrossesCustom = -4114;

        /// <summary>
        /// The xlAxisCrossesMaximum constant.
        /// </summary>
        public static readonly int xlAxisCrossesMaximum = 2;

        /// <summary>
        /// The xlAxisCrossesMinimum constant.
        /// </summary>
        public static readonly int xlAxisCrossesMinimum = 4;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Throws NullReferenceException when the wrapper is null.
        /// </summary>
        public static implicit operator int(XlAxisCrosses v) => v.value;

        /// <summary>
        /// Any int is accepted. xlAxisCrossesAutomatic shares the number -4105 with
        /// xlPatternAutomatic, so the number alone doesn't say which set it came from. A new
        /// instance is made per call.
        /// </summary>
        public static implicit operator XlAxisCrosses(int v) => new XlAxisCrosses(v);

        /// <summary>
        /// Compares by value. null == null is true.
        /// </summary>
        public static bool operator ==(XlAxisCrosses x, XlAxisCrosses y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlAxisCrosses x, XlAxisCrosses y) => !(x == y);

        /// <summary>
        /// Null gives false. Otherwise the integers decide.
        /// </summary>
        public virtual bool Equals(XlAxisCrosses other) =>
            (other is object) && value.Equals(other.value);

        /// <summary>
        /// Only another XlAxisCrosses can be equal.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlAxisCrosses z) && Equals(z);

        /// <summary>
        /// The hash is the value, consistent with Equals.
        /// </summary>
        public override int GetHashCode() => value;

        private XlAxisCrosses(int v) => value = v;
    }
}
