/*
 * Holds one int in an immutable wrapper that compares by value, with three named int codes beside
 * it. The int fields are not instances: XlAxisType t = XlAxisType.xlValue passes 2 through the
 * implicit conversion, and (int)t yields 2 again.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlAxisType constants.
    /// </summary>
    public class XlAxisType : IEquatable<XlAxisType>
    {
        /// <summary>
        /// The xlCategory constant.
        /// </summary>
        public static readonly int xlCategory = 1;

        /// <summary>
        /// The xlSeriesAxis constant.
        /// </summary>
        public static readonly int xlSeriesAxis = 3;

        /// <summary>
        /// The xlValue constant.
        /// </summary>
        public static readonly int xlValue = 2;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Reads the field directly, so converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlAxisType v) => v.value;

        public static implicit operator XlAxisType(int v) => new XlAxisType(v);

        /// <summary>
        /// Two nulls give true through ReferenceEquals, and a null left side against a non-null
        /// right side gives false without calling Equals.
        /// </summary>
        public static bool operator ==(XlAxisType x, XlAxisType y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlAxisType x, XlAxisType y) => !(x == y);

        public virtual bool Equals(XlAxisType other) =>
            (other is object) && value.Equals(other.value);

        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlAxisType z) && Equals(z);

        public override int GetHashCode() => value;

        private XlAxisType(int v) => value = v;
    }
}
