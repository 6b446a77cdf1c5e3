/*
 * Holds one int code in an immutable wrapper compared by value, with a single named field of 1.
 * Any int converts in implicitly and back out unchanged, so callers can pass either form where the
 * other is expected.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlDataLabelSeparator constants.
    /// </summary>
    public class XlDataLabelSeparator : IEquatable<XlDataLabelSeparator>
    {
        /// <summary>
        /// The xlDefault constant.
        /// </summary>
        public static readonly int xlDataLabelSeparatorDefault = 1;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        public static implicit operator int(XlDataLabelSeparator v) => v.value;

        /// <summary>
        /// Each call allocates a new object, so compare instances with == or Equals, because
        /// reference identity differs for every conversion.
        /// </summary>
        public static implicit operator XlDataLabelSeparator(int v) => new XlDataLabelSeparator(v);

        public static bool operator ==(XlDataLabelSeparator x, XlDataLabelSeparator y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlDataLabelSeparator x, XlDataLabelSeparator y) => !(x == y);

        public virtual bool Equals(XlDataLabelSeparator other) =>
            (other is object) && value.Equals(other.value);

        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlDataLabelSeparator z) && Equals(z);

        public override int GetHashCode() => value;

        /// <summary>
        /// Private, so the implicit conversion is the only way to create an instance.
        /// </summary>
        private XlDataLabelSeparator(int v) => value = v;
    }
}
