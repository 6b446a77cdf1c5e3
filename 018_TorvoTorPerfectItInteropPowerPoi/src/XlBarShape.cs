namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlBarShape constants.
    /// </summary>
    public class XlBarShape : IEquatable<XlBarShape>
    {
        /// <summary>
        /// The xlBox constant.
        /// </summary>
        public static readonly int xlBox = 0;

        /// <summary>
        /// The xlPyramidToPoint constant.
        /// </summary>
        public static readonly int xlPyramidToPoint = 1;

        /// <summary>
        /// The xlPyramidToMax constant.
        /// </summary>
        public static readonly int xlPyramidToMax = 2;

        /// <summary>
        /// The xlCylinder constant.
        /// </summary>
        public static readonly int xlCylinder = 3;

        /// <summary>
        /// The xlConeToPoint constant.
        /// </summary>
        public static readonly int xlConeToPoint = 4;

        /// <summary>
        /// The xlConeToMax constant.
        /// </summary>
        public static readonly int xlConeToMax = 5;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(XlBarShape v) => v.value;

        /// <summary>
        /// Any int is accepted, including values outside 0 to 5. Each call allocates.
        /// </summary>
        public static implicit operator XlBarShape(int v) => new XlBarShape(v);

        /// <summary>
        /// Compares by value. xlBox is 0, and a wrapper holding 0 is still non-null, so it never
        /// equals a null reference.
        /// </summary>
        public static bool operator ==(XlBarShape x, XlBarShape y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlBarShape x, XlBarShape y) => !(x == y);

        /// <summary>
        /// Null gives false. Otherwise the integers are compared.
        /// </summary>
        public virtual bool Equals(XlBarShape other) =>
            (other is object) && value.Equals(other.value);

        /// <summary>
        /// Other types never compare equal, even a boxed 0.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlBarShape z) && Equals(z);

        /// <summary>
        /// The hash is the value, so xlBox hashes to 0.
        /// </summary>
        public override int GetHashCode() => value;

        /// <summary>
        /// Private, so the implicit conversion is the only source of instances.
        /// </summary>
        private XlBarShape(int v) => value = v;
    }
}
