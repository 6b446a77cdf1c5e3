/*
 * Declares two abstract union types used to classify headers. HeaderLevel has the cases Word and
 * PerfectItDetected, each built from a level value. HeaderType has the cases NormalHeader, built
 * from a HeaderLevel, and ReferenceHeader, built with no arguments. Each base class fixes the
 * contract its cases must meet (a Tag, typed Equals and CompareTo, and a Match taking one function
 * per case) and implements the comparison operators once on top of it. The Con static classes
 * construct cases while returning the base type, and each base is tied to a JSON converter for
 * discriminated unions.
 */
using Newtonsoft.Json;
using TorvoTor.DataTypes.Json;
using System;
using static LanguageExt.Prelude;
using TorvoTor;
using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Headers
{
    /// <summary>
    /// Newtonsoft.Json reads and writes HeaderLevel through the named union converter instead of
    /// its default object handling.
    /// </summary>
    [JsonConverter(typeof(JsonDiscriminatedUnionConverter<HeaderLevel>))]
    [Serializable]
    public abstract class HeaderLevel : IEquatable<HeaderLevel>, IComparable<HeaderLevel>, IComparable
    {
        /// <summary>
        /// Abstract members named after the cases; each case class supplies the body.
        /// </summary>
        public abstract HeaderLevel Word(WordHeaderLevel level);
        public abstract HeaderLevel PerfectItDetected(PerfectItHeaderLevel level);

        /// <summary>
        /// Case number supplied by each case class.
        /// </summary>
        public abstract Int32 Tag { get; }
        /// <summary>
        /// Any object that is not a HeaderLevel, including null, is unequal; otherwise the typed
        /// Equals of the case decides.
        /// </summary>
        public override Boolean Equals(object obj) => obj is HeaderLevel l && Equals(l);
        /// <summary>
        /// This base implementation throws NotSupportedException, so a HeaderLevel can be hashed
        /// only through an override in its case class.
        /// </summary>
        public override int GetHashCode() => throw new NotSupportedException();
        public abstract int CompareTo(object obj);
        public abstract int CompareTo(HeaderLevel other);
        public abstract Boolean Equals(HeaderLevel other);
        /// <summary>
        /// Callers must pass one function per case, so every case is handled at the call site.
        /// </summary>
        public abstract RETURN Match<RETURN>(
            Func<Word, RETURN> Word,
            Func<PerfectItDetected, RETURN> PerfectItDetected
        );
        /// <summary>
        /// Protected, so only derived case classes can be created.
        /// </summary>
        protected HeaderLevel() { }
        /*<11>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public static bool operator == (HeaderLevel x, HeaderLevel y) =>
            ReferenceEquals(x, y) ? true : (x?.Equals(y) ?? false); /*</11>*/
        /*<12>*/
        /// <summary>
        /// Inequality test
        /// </summary>
        public static bool operator != (HeaderLevel x, HeaderLevel y) =>
            !(x == y); /*</12>*/
        /*<13>*/
        /// <summary>
        /// Greater than test
        /// </summary>
        public static bool operator > (HeaderLevel x, HeaderLevel y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;/*</13>*/
        /*<14>*/
        /// <summary>
        /// Less than test
        /// </summary>
        public static bool operator < (HeaderLevel x, HeaderLevel y) =>
            !ReferenceEquals(x, y) && (
                ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0); /*</14>*/
        /*<15>*/
        /// <summary>
        /// Greater than or equal test
        /// </summary>
        public static bool operator >= (HeaderLevel x, HeaderLevel y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0); /*</15>*/
        /*<16>*/
        /// <summary>
        /// Less than or equal test
        /// </summary>
        public static bool operator <= (HeaderLevel x, HeaderLevel y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0); /*</16>*/
    }
    /// <summary>
    /// The factories are typed to return HeaderLevel rather than the concrete case, so results are
    /// stored and matched as the union type.
    /// </summary>
    public static class HeaderLevelCon {
        public static HeaderLevel Word(WordHeaderLevel level) =>
            new Word(level);
        public static HeaderLevel PerfectItDetected(PerfectItHeaderLevel level) =>
            new PerfectItDetected(level);
    }
}
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Headers
{
    /// <summary>
    /// Same JSON converter arrangement as HeaderLevel, applied to HeaderType.
    /// </summary>
    [JsonConverter(typeof(JsonDiscriminatedUnionConverter<HeaderType>))]
    [Serializable]
    public abstract class HeaderType : IEquatable<HeaderType>, IComparable<HeaderType>, IComparable
    {
        /// <summary>
        /// NormalHeader takes a HeaderLevel, which nests the level union inside the header-type
        /// union.
        /// </summary>
        public abstract HeaderType NormalHeader(HeaderLevel level);
        public abstract HeaderType ReferenceHeader();

        public abstract Int32 Tag { get; }
        public override Boolean Equals(object obj) => obj is HeaderType l && Equals(l);
        /// <summary>
        /// As with HeaderLevel, hashing in the base throws. Any hashing of a HeaderType, such as
        /// inside Header.GetHashCode, therefore needs the override in the case class.
        /// </summary>
        public override int GetHashCode() => throw new NotSupportedException();
        public abstract int CompareTo(object obj);
        public abstract int CompareTo(HeaderType other);
        public abstract Boolean Equals(HeaderType other);
        /// <summary>
        /// Has one branch per case, mirroring the two factory methods in HeaderTypeCon.
        /// </summary>
        public abstract RETURN Match<RETURN>(
            Func<NormalHeader, RETURN> NormalHeader,
            Func<ReferenceHeader, RETURN> ReferenceHeader
        );
        /// <summary>
        /// Protected, so only derived case classes can be created.
        /// </summary>
        protected HeaderType() { }
        /*<11>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public static bool operator == (HeaderType x, HeaderType y) =>
            ReferenceEquals(x, y) ? true : (x?.Equals(y) ?? false); /*</11>*/
        /*<12>*/
        /// <summary>
        /// Inequality test
        /// </summary>
        public static bool operator != (HeaderType x, HeaderType y) =>
            !(x == y); /*</12>*/
        /*<13>*/
        /// <summary>
        /// Greater than test
        /// </summary>
        public static bool operator > (HeaderType x, HeaderType y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;/*</13>*/
        /*<14>*/
        /// <summary>
        /// Less than test
        /// </summary>
        public static bool operator < (HeaderType x, HeaderType y) =>
            !ReferenceEquals(x, y) && (
                ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0); /*</14>*/
        /*<15>*/
        /// <summary>
        /// Greater than or equal test
        /// </summary>
        public static bool operator >= (HeaderType x, HeaderType y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0); /*</15>*/
        /*<16>*/
        /// <summary>
        /// Less than or equal test
        /// </summary>
        public static bool operator <= (HeaderType x, HeaderType y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0); /*</16>*/
    }
    /// <summary>
    /// Factories that build HeaderType cases while returning the base type.
    /// </summary>
    public static class HeaderTypeCon {
        public static HeaderType NormalHeader(HeaderLevel level) =>
            new NormalHeader(level);
        /// <summary>
        /// ReferenceHeader is built with no arguments, unlike NormalHeader.
        /// </summary>
        public static HeaderType ReferenceHeader() =>
            new ReferenceHeader();
    }
}
