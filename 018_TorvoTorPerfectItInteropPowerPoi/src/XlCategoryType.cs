/*
 * Stores one int code in an immutable object with value equality, next to three int fields that
 * callers convert into it. Conversion in both directions is implicit and unchecked, so a value
 * outside the listed fields is kept exactly as given.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlCategoryType constants.
    /// </summary>
    public class XlCategoryType : IEquatable<XlCategoryType>
    {
        /// <summary>
        /// The xlCategoryScale constant.
        /// </summary>
        public static readonly int xlCategoryScale = 2;

        /// <summary>
        /// The xlTimeScale constant.
        /// </summary>
        public static readonly int xlTimeScale = 3;

        /// <summary>
        /// The xlAutomaticScale constant.
        /// </summary>
        public static readonly int xlAutomaticScale = -4105;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        public static implicit operator int(XlCategoryType v) => v.value;

        public static implicit operator XlCategoryType(int v) => new XlCategoryType(v);

        /// <summary>
        /// Checks x for null before calling Equals, so a wrapper of xlTimeScale compared with null
        /// gives false instead of throwing.
        /// </summary>
        public static bool operator ==(XlCategoryType x, XlCategoryType y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(XlCategoryType x, XlCategoryType y) => !(x == y);

        public virtual bool Equals(XlCategoryType other) =>
            (other is object) && value.Equals(other.value);

        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlCategoryType z) && Equals(z);

        /// <summary>
        /// Returns the code itself, so every instance holding -4105 gets the same hash, which
        /// matches Equals.
        /// </summary>
        public override int GetHashCode() => value;

        private XlCategoryType(int v) => value = v;
    }
}
