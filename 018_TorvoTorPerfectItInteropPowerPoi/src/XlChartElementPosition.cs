/*
 * Wraps a single int in an immutable object compared by value. The two int fields are named codes
 * that become instances only through the implicit conversion from int, because the private
 * constructor leaves that conversion as the only way to create one.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlChartElementPosition constants.
    /// </summary>
    public class XlChartElementPosition : IEquatable<XlChartElementPosition>
    {
        /// <summary>
        /// The xlChartElementPositionAutomatic constant.
        /// </summary>
        public static readonly int xlChartElementPositionAutomatic = -4105;

        /// <summary>
        /// The xlChartElementPositionCustom constant.
        /// </summary>
        public static readonly int xlChartElementPositionCustom = -4114;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        public static implicit operator int(XlChartElementPosition v) => v.value;

        public static implicit operator XlChartElementPosition(int v) => new XlChartElementPosition(v);

        public static bool operator ==(XlChartElementPosition x, XlChartElementPosition y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlChartElementPosition x, XlChartElementPosition y) => !(x == y);

        /// <summary>
        /// Returns false for a null argument; otherwise two instances built from -4114 are equal
        /// even though each conversion allocated a separate object.
        /// </summary>
        public virtual bool Equals(XlChartElementPosition other) =>
            (other is object) && value.Equals(other.value);

        /// <summary>
        /// A boxed int fails the type pattern, so Equals((object)-4105) is false; only this type or
        /// a subclass reaches the typed overload.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlChartElementPosition z) && Equals(z);

        public override int GetHashCode() => value;

        private XlChartElementPosition(int v) => value = v;
    }
}
