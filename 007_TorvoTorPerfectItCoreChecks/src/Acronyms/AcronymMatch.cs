/*
 * Holds an immutable pairing of two acronym variations with replacement text, a comment, an
 * explanation and a flag. Instances come from New, the public constructor, With, the lenses, or
 * the SerializationInfo constructor; GetObjectData writes the six values under the property names
 * that constructor reads back. Equality, ordering and hashing all walk the same six fields in the
 * same order, so objects that are equal also compare as 0 and hash alike. Most members run their
 * body inside a TraceFunc or TraceAction call on one shared static logger, passing their arguments
 * as an anonymous object.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks.Acronyms
{
    /// <summary>
    /// A match between two variations of the same acronym, along with additional changes to make.
    /// </summary>
    [Serializable]
    public sealed class AcronymMatch : IEquatable<AcronymMatch>, IComparable<AcronymMatch>, IComparable
    {
        #region Logging
        /// <summary>
        /// One logger shared by every instance; the traced members below hand it their arguments
        /// before running their real body.
        /// </summary>
        static LoggerAdapter _log = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(AcronymMatch));
        #endregion

        public AcronymVariation FirstVariation { get; }
        public AcronymVariation SecondVariation { get; }
        public string BespokeReplaceTerm { get; }
        public string Comment { get; }
        public string DetailedExplanation { get; }
        public bool IsBespoke { get; }

        /// <summary>
        /// Being an expression-bodied property, each read builds a fresh instance, so two reads are
        /// equal by value but not the same reference; empty strings rather than nulls mean ToString
        /// prints the Comment label for it.
        /// </summary>
        public static AcronymMatch Empty => New(AcronymVariation.Empty, AcronymVariation.Empty, string.Empty, string.Empty, string.Empty, false);

        /// <summary>
        /// Does the same work as the public constructor, but also records the arguments through the
        /// trace logger.
        /// </summary>
        public static AcronymMatch New(
            AcronymVariation FirstVariation,
            AcronymVariation SecondVariation,
            string BespokeReplaceTerm,
            string Comment,
            string DetailedExplanation,
            bool IsBespoke) =>
            _log.TraceFunc(nameof(AcronymMatch), new {FirstVariation, SecondVariation, BespokeReplaceTerm, Comment, DetailedExplanation, IsBespoke}, () => new AcronymMatch(
                FirstVariation,
                SecondVariation,
                BespokeReplaceTerm,
                Comment,
                DetailedExplanation,
                IsBespoke));

        /// <summary>
        /// Stores each argument as given with no null checks, so any reference field may be null;
        /// With cannot later replace such a null with null again.
        /// </summary>
        public AcronymMatch(
            AcronymVariation FirstVariation,
            AcronymVariation SecondVariation,
            string BespokeReplaceTerm,
            string Comment,
            string DetailedExplanation,
            bool IsBespoke)
        {
            this.FirstVariation = FirstVariation;
            this.SecondVariation = SecondVariation;
            this.BespokeReplaceTerm = BespokeReplaceTerm;
            this.Comment = Comment;
            this.DetailedExplanation = DetailedExplanation;
            this.IsBespoke = IsBespoke;
        }

        /// <summary>
        /// Reads each value by its property-name key; renaming a property changes the key on both
        /// this side and the GetObjectData side together, since both use nameof.
        /// </summary>
        private AcronymMatch(SerializationInfo info, StreamingContext context)
        {
            FirstVariation = (AcronymVariation)info.GetValue(nameof(FirstVariation), typeof(AcronymVariation));
            SecondVariation = (AcronymVariation)info.GetValue(nameof(SecondVariation), typeof(AcronymVariation));
            BespokeReplaceTerm = (string)info.GetValue(nameof(BespokeReplaceTerm), typeof(string));
            Comment = (string)info.GetValue(nameof(Comment), typeof(string));
            DetailedExplanation = (string)info.GetValue(nameof(DetailedExplanation), typeof(string));
            IsBespoke = (bool)info.GetValue(nameof(IsBespoke), typeof(bool));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            _log.TraceAction(nameof(GetObjectData), new {info, context}, () =>{
                info.AddValue(nameof(FirstVariation), FirstVariation);
                info.AddValue(nameof(SecondVariation), SecondVariation);
                info.AddValue(nameof(BespokeReplaceTerm), BespokeReplaceTerm);
                info.AddValue(nameof(Comment), Comment);
                info.AddValue(nameof(DetailedExplanation), DetailedExplanation);
                info.AddValue(nameof(IsBespoke), IsBespoke);
            });
        }

        #region Equality and comparison operators

        /// <summary>
        /// The cast makes the first test a reference check, so two nulls give true; if only x is
        /// null, x?.Equals yields null and ?? turns it into false.
        /// </summary>
        public static bool operator ==(AcronymMatch x, AcronymMatch y) => _log.TraceFunc("op_Equality", new {x, y}, () => x == (object)y ? true : x?.Equals(y) ?? false);
        public static bool operator !=(AcronymMatch x, AcronymMatch y) => _log.TraceFunc("op_Inequality", new {x, y}, () => !(x == y));
        /// <summary>
        /// Same references give false and a null left side gives false; otherwise CompareTo
        /// decides, and since CompareTo returns 1 for a null argument, a non-null x &gt; null is
        /// true.
        /// </summary>
        public static bool operator >(AcronymMatch x, AcronymMatch y) => _log.TraceFunc("op_GreaterThan", new {x, y}, () => x == (object)y ? false : (object)x == null ? false : x.CompareTo(y) > 0);
        /// <summary>
        /// Nulls sort lowest: after the reference check, a null x with a non-null y gives true, and
        /// every other case defers to x.CompareTo(y).
        /// </summary>
        public static bool operator <(AcronymMatch x, AcronymMatch y) => _log.TraceFunc("op_LessThan", new {x, y}, () => x == (object)y ? false : (object)x != null || (object)y == null ? x.CompareTo(y) < 0 : true);
        public static bool operator >=(AcronymMatch x, AcronymMatch y) => _log.TraceFunc("op_GreaterThanOrEqual", new {x, y}, () => x == (object)y ? true : (object)x == null ? false : x.CompareTo(y) >= 0);
        /// <summary>
        /// Mirrors the &lt; operator but also returns true when both sides are the same reference,
        /// including two nulls.
        /// </summary>
        public static bool operator <=(AcronymMatch x, AcronymMatch y) => _log.TraceFunc("op_LessThanOrEqual", new {x, y}, () => x == (object)y ? true : (object)x != null || (object)y == null ? x.CompareTo(y) <= 0 : true);

        /// <summary>
        /// Compares fields in declaration order with LanguageExt's default equality instances,
        /// stopping at the first mismatch; a null other is never equal.
        /// </summary>
        public bool Equals(AcronymMatch other) => _log.TraceFunc(nameof(Equals), new {other}, () =>
            isnull(other) ? false :
            default(EqDefault<AcronymVariation>).Equals(FirstVariation, other.FirstVariation) &&
            default(EqDefault<AcronymVariation>).Equals(SecondVariation, other.SecondVariation) &&
            default(EqDefault<string>).Equals(BespokeReplaceTerm, other.BespokeReplaceTerm) &&
            default(EqDefault<string>).Equals(Comment, other.Comment) &&
            default(EqDefault<string>).Equals(DetailedExplanation, other.DetailedExplanation) &&
            default(EqDefault<bool>).Equals(IsBespoke, other.IsBespoke) ? true : false);

        /// <summary>
        /// Any object that is not an AcronymMatch, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj) => _log.TraceFunc(nameof(Equals), new {obj}, () => obj is AcronymMatch cast ? Equals(cast) : false);

        /// <summary>
        /// A null or non-AcronymMatch argument makes this instance sort after it.
        /// </summary>
        public int CompareTo(object obj) => _log.TraceFunc(nameof(CompareTo), new {obj}, () => obj is AcronymMatch cast ? CompareTo(cast) : 1);

        /// <summary>
        /// Ordering is lexicographic over the fields in declaration order: if both FirstVariation
        /// values compare as 0 but SecondVariation differs, that result is returned and the four
        /// later fields are never consulted.
        /// </summary>
        public int CompareTo(AcronymMatch other) => _log.TraceFunc(nameof(CompareTo), new {other}, () =>
        {
            if (isnull(other))
                return 1;
            
            var x = 0;

            // Depends on AcronymVariation's own ordering through OrdDefault.
            x = default(OrdDefault<AcronymVariation>).Compare(FirstVariation, other.FirstVariation);
            if (x != 0) return x;
            
            x = default(OrdDefault<AcronymVariation>).Compare(SecondVariation, other.SecondVariation);
            if (x != 0) return x;
            
            x = default(OrdDefault<string>).Compare(BespokeReplaceTerm, other.BespokeReplaceTerm);
            if (x != 0) return x;
            
            x = default(OrdDefault<string>).Compare(Comment, other.Comment);
            if (x != 0) return x;
            
            x = default(OrdDefault<string>).Compare(DetailedExplanation, other.DetailedExplanation);
            if (x != 0) return x;
            
            x = default(OrdDefault<bool>).Compare(IsBespoke, other.IsBespoke);
            if (x != 0) return x;

            return 0;
        });

        #endregion

        #region String functions

        /// <summary>
        /// Folds each field hash into the running value with the FNV-1a offset basis and prime, in
        /// the same field order that Equals uses; unchecked lets the multiplications wrap instead
        /// of throwing.
        /// </summary>
        public override int GetHashCode() => _log.TraceFunc(nameof(GetHashCode), () =>
        {
            unchecked
            {
                var hash = -2128831035;
                hash = (default(HashableDefault<AcronymVariation>).GetHashCode(FirstVariation) ^ hash) * 16777619;
                hash = (default(HashableDefault<AcronymVariation>).GetHashCode(SecondVariation) ^ hash) * 16777619;
                hash = (default(HashableDefault<string>).GetHashCode(BespokeReplaceTerm) ^ hash) * 16777619;
                hash = (default(HashableDefault<string>).GetHashCode(Comment) ^ hash) * 16777619;
                hash = (default(HashableDefault<string>).GetHashCode(DetailedExplanation) ^ hash) * 16777619;
                hash = (default(HashableDefault<bool>).GetHashCode(IsBespoke) ^ hash) * 16777619;
                return hash;
            }
        });

        public override string ToString() => _log.TraceFunc(nameof(ToString), () =>
        {
            // Every field gets a segment followed by a separator, even when the segment is empty.
            var sb = new StringBuilder("AcronymMatch(");

            sb.Append(isnull(FirstVariation) ? "Empty" : $"FirstVariation: {FirstVariation}");
            sb.Append(", ");
            sb.Append(isnull(SecondVariation) ? "Empty" : $"SecondVariation: {SecondVariation}");
            sb.Append(", ");
            // A null BespokeReplaceTerm leaves an empty segment, so the output contains ", , " at
            // that spot.
            sb.Append(isnull(BespokeReplaceTerm) ? string.Empty : "BespokeReplaceTerm: " + BespokeReplaceTerm);
            sb.Append(", ");
            sb.Append(isnull(Comment) ? "Empty" : "Comment: " + Comment);
            sb.Append(", ");
            sb.Append(isnull(DetailedExplanation) ? string.Empty : "DetailedExplanation: " + DetailedExplanation);
            sb.Append(", ");
            // IsBespoke is a bool and cannot be null, so this branch always prints the labelled
            // value.
            sb.Append(isnull(IsBespoke) ? "Empty" : $"IsBespoke: {IsBespoke}");

            sb.Append(")");

            return sb.ToString();
        });

        #endregion

        /// <summary>
        /// A null argument means "keep the current value", so With(Comment: "x") copies every other
        /// field unchanged; the same rule means With can never set a field to null.
        /// </summary>
        public AcronymMatch With(
            AcronymVariation FirstVariation = null,
            AcronymVariation SecondVariation = null,
            string BespokeReplaceTerm = null,
            string Comment = null,
            string DetailedExplanation = null,
            bool? IsBespoke = null) =>
            _log.TraceFunc(nameof(With), new {FirstVariation, SecondVariation, BespokeReplaceTerm, Comment, DetailedExplanation, IsBespoke}, () => new AcronymMatch(
                FirstVariation ?? this.FirstVariation,
                SecondVariation ?? this.SecondVariation,
                BespokeReplaceTerm ?? this.BespokeReplaceTerm,
                Comment ?? this.Comment,
                DetailedExplanation ?? this.DetailedExplanation,
                IsBespoke ?? this.IsBespoke));

        #region Lenses

        /// <summary>
        /// Each lens reads its property and writes by building a copy through With, so setting a
        /// reference-typed lens to null leaves the old value in place.
        /// </summary>
        public static Lens<AcronymMatch, AcronymVariation> firstVariation { get; } = Lens<AcronymMatch, AcronymVariation>.New(i => i.FirstVariation, f => i => i.With(FirstVariation: f));
        public static Lens<AcronymMatch, AcronymVariation> secondVariation { get; } = Lens<AcronymMatch, AcronymVariation>.New(i => i.SecondVariation, s => i => i.With(SecondVariation: s));
        public static Lens<AcronymMatch, string> bespokeReplaceTerm { get; } = Lens<AcronymMatch, string>.New(i => i.BespokeReplaceTerm, b => i => i.With(BespokeReplaceTerm: b));
        public static Lens<AcronymMatch, string> comment { get; } = Lens<AcronymMatch, string>.New(i => i.Comment, c => i => i.With(Comment: c));
        public static Lens<AcronymMatch, string> detailedExplanation { get; } = Lens<AcronymMatch, string>.New(i => i.DetailedExplanation, d => i => i.With(DetailedExplanation: d));
        /// <summary>
        /// The bool converts to a non-null bool?, so this setter always applies the given value.
        /// </summary>
        public static Lens<AcronymMatch, bool> isBespoke { get; } = Lens<AcronymMatch, bool>.New(i => i.IsBespoke, ib => i => i.With(IsBespoke: ib));

        #endregion
    }
}
