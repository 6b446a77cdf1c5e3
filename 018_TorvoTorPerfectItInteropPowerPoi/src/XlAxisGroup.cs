/*
 * Wraps one int in an immutable object that is compared by value, and lists two known codes as
 * plain int fields. Instances come only from the implicit conversion from int, which accepts any
 * number, and the reverse conversion hands the stored int back.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlAxisGroup constants.
    /// </summary>
    public class XlAxisGroup : IEquatable<XlAxisGroup>
    {
        /// <summary>
        /// The xlPrimary constant.
        /// </summary>
        public static readonly int xlPrimary = 1;

        /// <summary>
        /// The xlSecondary constant.
        /// </summary>
        public static readonly int xlSecondary = 2;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        public static implicit operator int(XlAxisGroup v) => v.value;

        /// <summary>
        /// Each conversion makes a new object, so converting XlAxisGroup.xlSecondary twice gives
        /// two different references that still compare equal through the stored value 2.
        /// </summary>
        public static implicit operator XlAxisGroup(int v) => new XlAxisGroup(v);

        public static bool operator ==(XlAxisGroup x, XlAxisGroup y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlAxisGroup x, XlAxisGroup y) => !(x == y);

        public virtual bool Equals(XlAxisGroup other) =>
            (other is object) && value.Equals(other.value);

        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlAxisGroup z) && Equals(z);

        public override int GetHashCode() => value;

        private XlAxisGroup(int v) => value = v;
    }
}
