/*
 * Represents one int code as an immutable object compared by value, with four int fields naming
 * the codes 1 to 4. Assigning xlSplitByPercentValue wraps 3 through the implicit conversion; that
 * instance equals any other wrapper of 3, and converting it back gives 3.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlChartSplitType constants.
    /// </summary>
    public class XlChartSplitType : IEquatable<XlChartSplitType>
    {
        /// <summary>
        /// The xlSplitByPosition constant.
        /// </summary>
        public static readonly int xlSplitByPosition = 1;

        /// <summary>
        /// The xlSplitByPercentValue constant.
        /// </summary>
        public static readonly int xlSplitByPercentValue = 3;

        /// <summary>
        /// The xlSplitByCustomSplit constant.
        /// </summary>
        public static readonly int xlSplitByCustomSplit = 4;

        /// <summary>
        /// The xlSplitByValue constant.
        /// </summary>
        public static readonly int xlSplitByValue = 2;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        public static implicit operator int(XlChartSplitType v) => v.value;

        /// <summary>
        /// Accepts any int without a range check, so 7 is wrapped as is and equals none of the
        /// listed codes.
        /// </summary>
        public static implicit operator XlChartSplitType(int v) => new XlChartSplitType(v);

        public static bool operator ==(XlChartSplitType x, XlChartSplitType y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlChartSplitType x, XlChartSplitType y) => !(x == y);

        public virtual bool Equals(XlChartSplitType other) =>
            (other is object) && value.Equals(other.value);

        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlChartSplitType z) && Equals(z);

        /// <summary>
        /// The hash is the code itself, so equal instances hash alike in dictionaries and sets.
        /// </summary>
        public override int GetHashCode() => value;

        private XlChartSplitType(int v) => value = v;
    }
}
