/*
 * Abstract root of the header-level union, whose cases Word and PerfectItDetected are built by
 * HeaderLevelCon. Each case supplies Tag, comparison and typed Equals. The base routes object
 * equality and the operators through those members, and Json.NET uses a discriminated-union
 * converter.
 */
namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    using System;
    using static LanguageExt.Prelude;
using Newtonsoft.Json;
using TorvoTor.DataTypes.Json;

    [Serializable]
    [JsonConverter(typeof(JsonDiscriminatedUnionConverter<HeaderLevel>))]
    public abstract class HeaderLevel : 
        IEquatable<HeaderLevel>, IComparable<HeaderLevel>, IComparable
    {
        public abstract HeaderLevel Word(WordHeaderLevel level);
        public abstract HeaderLevel PerfectItDetected(PerfectItHeaderLevel level);
        public abstract int Tag { get; }
        public abstract int CompareTo(object                 obj);
        public abstract int CompareTo(HeaderLevel other);

        public abstract bool Equals(HeaderLevel other);
        public override bool Equals(object obj)
        {
            var rhs = obj as HeaderLevel;
            return rhs == null ? false : Equals(rhs);
        }

        /// <summary>
        /// Hashing throws NotSupportedException here, so a case that does not override this method
        /// cannot serve as a dictionary or set key.
        /// </summary>
        public override int GetHashCode() => throw new NotSupportedException();

        /// <summary>
        /// Reference-equal operands, including two nulls, are equal. Otherwise a null left side
        /// gives false, and a non-null one calls the case's Equals.
        /// </summary>
        public static bool operator == (HeaderLevel x, HeaderLevel y) => x != (object)y ? x?.Equals(y) ?? false : true;
        public static bool operator != (HeaderLevel x, HeaderLevel y) => !(x == y);
        public static bool operator >  (HeaderLevel x, HeaderLevel y) => x != (object)y && (object)x != null && x.CompareTo(y) >  0;
        /// <summary>
        /// A null left side ranks below any non-null value, so null &lt; level is true while null
        /// &gt; level is false.
        /// </summary>
        public static bool operator <  (HeaderLevel x, HeaderLevel y) => x != (object)y && ((object)x == null || x.CompareTo(y) <  0);
        public static bool operator >= (HeaderLevel x, HeaderLevel y) => x == (object)y || ((object)x != null && x.CompareTo(y) >= 0);
        public static bool operator <= (HeaderLevel x, HeaderLevel y) => x == (object)y || ((object)x == null || x.CompareTo(y) <= 0);

    }

    public static class HeaderLevelCon
    {
        public static HeaderLevel Word(WordHeaderLevel level) =>
            new Word(level);
        public static HeaderLevel PerfectItDetected(PerfectItHeaderLevel level) =>
            new PerfectItDetected(level);
    }
}
