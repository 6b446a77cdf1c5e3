/*
 * Stores one int code in an immutable object compared by value, and its two int fields, 2 and
 * -4147, become instances through the implicit conversion from int. The conversion back returns
 * the stored int unchanged, so values round-trip exactly.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlCopyPictureFormat constants.
    /// </summary>
    public class XlCopyPictureFormat : IEquatable<XlCopyPictureFormat>
    {
        /// <summary>
        /// The xlBitmap constant.
        /// </summary>
        public static readonly int xlBitmap = 2;

        /// <summary>
        /// The xlPicture constant.
        /// </summary>
        public static readonly int xlPicture = -4147;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        public static implicit operator int(XlCopyPictureFormat v) => v.value;

        public static implicit operator XlCopyPictureFormat(int v) => new XlCopyPictureFormat(v);

        /// <summary>
        /// Identical references, including two nulls, are equal at once; otherwise a non-null left
        /// side defers to Equals, which compares the stored ints.
        /// </summary>
        public static bool operator ==(XlCopyPictureFormat x, XlCopyPictureFormat y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlCopyPictureFormat x, XlCopyPictureFormat y) => !(x == y);

        public virtual bool Equals(XlCopyPictureFormat other) =>
            (other is object) && value.Equals(other.value);

        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlCopyPictureFormat z) && Equals(z);

        /// <summary>
        /// Returns the stored code, which stays consistent with Equals for -4147 and for every
        /// other value.
        /// </summary>
        public override int GetHashCode() => value;

        private XlCopyPictureFormat(int v) => value = v;
    }
}
