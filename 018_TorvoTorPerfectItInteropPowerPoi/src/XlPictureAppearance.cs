/*
 * Represents one int code as an immutable object compared by value, with two named fields, 2 and
 * 1. Only the implicit int conversion creates instances, so converting
 * XlPictureAppearance.xlPrinter twice yields objects that are equal but are different references.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlPictureAppearance constants.
    /// </summary>
    public class XlPictureAppearance : IEquatable<XlPictureAppearance>
    {
        /// <summary>
        /// The xlPrinter constant.
        /// </summary>
        public static readonly int xlPrinter = 2;

        /// <summary>
        /// The xlScreen constant.
        /// </summary>
        public static readonly int xlScreen = 1;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        public static implicit operator int(XlPictureAppearance v) => v.value;

        public static implicit operator XlPictureAppearance(int v) => new XlPictureAppearance(v);

        public static bool operator ==(XlPictureAppearance x, XlPictureAppearance y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        /// <summary>
        /// Defined as the negation of ==, so the two operators agree for every pair, nulls
        /// included.
        /// </summary>
        public static bool operator !=(XlPictureAppearance x, XlPictureAppearance y) => !(x == y);

        public virtual bool Equals(XlPictureAppearance other) =>
            (other is object) && value.Equals(other.value);

        /// <summary>
        /// A boxed int or another wrapper type such as XlAxisGroup fails the pattern and gives
        /// false, even when it holds the same number.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlPictureAppearance z) && Equals(z);

        public override int GetHashCode() => value;

        private XlPictureAppearance(int v) => value = v;
    }
}
