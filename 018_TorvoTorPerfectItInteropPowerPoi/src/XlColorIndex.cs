/*
 * Wraps one int in an immutable object with value equality, and the two int fields hold named
 * negative codes. Conversions in both directions are implicit, so XlColorIndex c =
 * XlColorIndex.xlColorIndexNone stores -4142, and int n = c reads it back.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlColorIndex constants.
    /// </summary>
    public class XlColorIndex : IEquatable<XlColorIndex>
    {
        /// <summary>
        /// The xlColorIndexAutomatic constant.
        /// </summary>
        public static readonly int xlColorIndexAutomatic = -4105;

        /// <summary>
        /// The xlColorIndexNone constant.
        /// </summary>
        public static readonly int xlColorIndexNone = -4142;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Dereferences v, so converting a null XlColorIndex to int throws NullReferenceException.
        /// </summary>
        public static implicit operator int(XlColorIndex v) => v.value;

        public static implicit operator XlColorIndex(int v) => new XlColorIndex(v);

        public static bool operator ==(XlColorIndex x, XlColorIndex y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlColorIndex x, XlColorIndex y) => !(x == y);

        /// <summary>
        /// Virtual, so a subclass can change equality; here it rejects null and then compares the
        /// stored ints.
        /// </summary>
        public virtual bool Equals(XlColorIndex other) =>
            (other is object) && value.Equals(other.value);

        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlColorIndex z) && Equals(z);

        public override int GetHashCode() => value;

        private XlColorIndex(int v) => value = v;
    }
}
