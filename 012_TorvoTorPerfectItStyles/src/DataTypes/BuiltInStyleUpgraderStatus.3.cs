/*
 * Abstract base for three upgrade outcomes: no update, an update for a style and its built-in
 * style, and a second-generation update across three styles. Callers take a status apart with
 * Match, passing one function per case. Typed equality and ordering are left to subclasses; the
 * base routes object.Equals to them and adds operators that handle null. In those operators null
 * equals only null and sorts below any non-null status. GetHashCode throws, so statuses cannot
 * serve as keys in hash-based collections.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
    [Serializable]
    public abstract class BuiltInStyleUpgraderStatus : IEquatable<BuiltInStyleUpgraderStatus>, IComparable<BuiltInStyleUpgraderStatus>, IComparable
    {
        public abstract BuiltInStyleUpgraderStatus NoUpdateRequired();

        public abstract BuiltInStyleUpgraderStatus UpdateRequired(StyleId child, StyleId builtInStyle);

        public abstract BuiltInStyleUpgraderStatus SecondGenUpdateRequired(StyleId secondGenStyle, StyleId firstGenStyle, StyleId builtInStyle);

        public abstract int Tag { get; }

        public override bool Equals(object obj)
        {
            var other = obj as BuiltInStyleUpgraderStatus;
            // A null or non-status object is never equal; otherwise the subclass's typed Equals
            // decides.
            return (object)other != null && Equals(other);
        }

        public override int GetHashCode()
        {
            // Any Dictionary or HashSet use of a status throws NotSupportedException.
            throw new NotSupportedException();
        }

        public abstract int CompareTo(object obj);

        public abstract int CompareTo(BuiltInStyleUpgraderStatus other);

        public abstract bool Equals(BuiltInStyleUpgraderStatus other);

        /// <summary>
        /// Takes one function per case type; the caller gets back the result of the function that
        /// is run.
        /// </summary>
        public abstract RETURN Match<RETURN>(Func<NoUpdateRequired, RETURN> NoUpdateRequired, Func<UpdateRequired, RETURN> UpdateRequired, Func<SecondGenUpdateRequired, RETURN> SecondGenUpdateRequired);

        public static bool operator ==(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y) => (object)x == (object)y || ((object)x != null && x.Equals(y));
        public static bool operator !=(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y) => !(x == y);
        /// <summary>
        /// Returns false whenever x is null, so null is never greater than anything.
        /// </summary>
        public static bool operator >(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y) => (object)x != (object)y && (object)x != null && x.CompareTo(y) > 0;
        /// <summary>
        /// Null is less than any non-null y; for non-null x the subclass's CompareTo decides,
        /// including when y is null.
        /// </summary>
        public static bool operator <(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y) => (object)x != (object)y && ((object)x == null && (object)y != null || (object)x != null && x.CompareTo(y) < 0);
        public static bool operator >=(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y) => (object)x == (object)y || ((object)x != null && x.CompareTo(y) >= 0);
        public static bool operator <=(BuiltInStyleUpgraderStatus x, BuiltInStyleUpgraderStatus y) => (object)x == (object)y || ((object)x == null && (object)y != null || (object)x != null && x.CompareTo(y) <= 0);
    }
}
