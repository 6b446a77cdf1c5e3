/*
 * Keeps one int in an immutable object compared by value, and lists three int codes, 1 to 3, for
 * it. Ints convert in implicitly without checks and convert back out as the stored value, so the
 * wrapper and int mix freely in assignments and calls.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlChartPictureType constants.
    /// </summary>
    public class XlChartPictureType : IEquatable<XlChartPictureType>
    {
        /// <summary>
        /// The xlStackScale constant.
        /// </summary>
        public static readonly int xlStackScale = 3;

        /// <summary>
        /// The xlStack constant.
        /// </summary>
        public static readonly int xlStack = 2;

        /// <summary>
        /// The xlStretch constant.
        /// </summary>
        public static readonly int xlStretch = 1;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        public static implicit operator int(XlChartPictureType v) => v.value;

        public static implicit operator XlChartPictureType(int v) => new XlChartPictureType(v);

        public static bool operator ==(XlChartPictureType x, XlChartPictureType y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        /// <summary>
        /// Negates ==, so two wrappers of 3 give false, and a null reference against a wrapper of 2
        /// gives true.
        /// </summary>
        public static bool operator !=(XlChartPictureType x, XlChartPictureType y) => !(x == y);

        public virtual bool Equals(XlChartPictureType other) =>
            (other is object) && value.Equals(other.value);

        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlChartPictureType z) && Equals(z);

        public override int GetHashCode() => value;

        /// <summary>
        /// Private, so the implicit conversion from int is the only way to create an instance, and
        /// the stored value never changes afterward.
        /// </summary>
        private XlChartPictureType(int v) => value = v;
    }
}
