namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlOrientation constants.
    /// </summary>
    public class XlOrientation : IEquatable<XlOrientation>
    {
        /// <summary>
        /// The xlDownward constant.
        /// </summary>
        public static readonly int xlDownward = -4170;

        /// <summary>
        /// The xlHorizontal constant.
        /// </summary>
        public static readonly int xlHorizontal = -4128;

        /// <summary>
        /// The xlUpward constant.
        /// </summary>
        public static readonly int xlUpward = -4171;

        /// <summary>
        /// The xlVertical constant.
        /// </summary>
        public static readonly int xlVertical = -4166;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Throws NullReferenceException when the wrapper is null.
        /// </summary>
        public static implicit operator int(XlOrientation v) => v.value;

        /// <summary>
        /// Any int is wrapped. xlHorizontal (-4128) and xlVertical (-4166) are the same numbers as
        /// the XlPattern horizontal and vertical constants.
        /// </summary>
        public static implicit operator XlOrientation(int v) => new XlOrientation(v);

        /// <summary>
        /// Compares by value. Two nulls are equal.
        /// </summary>
        public static bool operator ==(XlOrientation x, XlOrientation y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlOrientation x, XlOrientation y) => !(x == y);

        /// <summary>
        /// Null gives false. Otherwise the integers decide.
        /// </summary>
        public virtual bool Equals(XlOrientation other) =>
            (other is object) && value.Equals(other.value);

        /// <summary>
        /// Only an XlOrientation can be equal. An XlPattern with the same number is not.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlOrientation z) && Equals(z);

        /// <summary>
        /// The hash is the value.
        /// </summary>
        public override int GetHashCode() => value;

        private XlOrientation(int v) => value = v;
    }
}
