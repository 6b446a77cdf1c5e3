namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlBorderWeight constants.
    /// </summary>
    public class XlBorderWeight : IEquatable<XlBorderWeight>
    {
        /// <summary>
        /// The xlHairline constant.
        /// </summary>
        public static readonly int xlHairline = 1;

        /// <summary>
        /// The xlMedium constant.
        /// </summary>
        public static readonly int xlMedium = -4138;

        /// <summary>
        /// The xlThick constant.
        /// </summary>
        public static readonly int xlThick = 4;

        /// <summary>
        /// The xlThin constant.
        /// </summary>
        public static readonly int xlThin = 2;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Throws NullReferenceException when the wrapper is null.
        /// </summary>
        public static implicit operator int(XlBorderWeight v) => v.value;

        /// <summary>
        /// Wraps any int. The numbers are not ordered by thickness, since xlMedium is -4138 while
        /// xlThin is 2 and xlThick is 4, so don't compare them with &lt; or &gt;.
        /// </summary>
        public static implicit operator XlBorderWeight(int v) => new XlBorderWeight(v);

        /// <summary>
        /// Only equality is defined, by value, with two nulls equal.
        /// </summary>
        public static bool operator ==(XlBorderWeight x, XlBorderWeight y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlBorderWeight x, XlBorderWeight y) => !(x == y);

        /// <summary>
        /// Returns false for null. Otherwise compares the integers.
        /// </summary>
        public virtual bool Equals(XlBorderWeight other) =>
            (other is object) && value.Equals(other.value);

        /// <summary>
        /// Only another XlBorderWeight can be equal.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlBorderWeight z) && Equals(z);

        /// <summary>
        /// The hash is the value.
        /// </summary>
        public override int GetHashCode() => value;

        private XlBorderWeight(int v) => value = v;
    }
}
