/*
 * Holds one style choice as an immutable value: a check, a display name, search and replace text,
 * a case-sensitivity flag, instructions, annotations and a unique id. Every field is set once in a
 * constructor. Changes go through With or through the lenses, which return a new instance and
 * leave the original untouched. Equality, ordering and hashing all walk the same eight fields in
 * the same order, so equal instances also compare as zero and hash alike. A pair of serialization
 * members writes and reads those eight values under keys taken from the member names.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    /// <summary>
    /// Sealed value type: two instances with the same eight field values are treated as the same
    /// item by ==, Equals, CompareTo and GetHashCode.
    /// </summary>
    [Serializable]
    public sealed class StyleChoiceItemModel : IEquatable<StyleChoiceItemModel>, IComparable<StyleChoiceItemModel>, IComparable
    {
        /// <summary>
        /// Parses the check's id text as an integer and falls back to 0 when it does not parse, so
        /// an id of "12" gives 12 and an id of "abc" gives 0.
        /// </summary>
        public int TestNumber => parseInt(Check.Id.Value).IfNone(0);
        public string TestName => Check.DisplayName.Value;
        /// <summary>
        /// Unlike the other values, the check is a public readonly field rather than a get-only
        /// property, but it is still assigned only in the constructors.
        /// </summary>
        public readonly CheckType Check;
        public string StyleChoiceDisplayName { get; }
        public string SearchFor { get; }
        public string ReplaceWith { get; }
        public bool CaseSensitive { get; }
        public string StyleInstructions { get; }
        public string StyleAnnotations { get; }
        public StyleUniqueId UniqueId { get; }

        public StyleChoiceItemModel(CheckType Check, string StyleChoiceDisplayName, string SearchFor, string ReplaceWith, bool CaseSensitive, string StyleInstructions, string StyleAnnotations, StyleUniqueId UniqueId)
        {
            this.Check = Check;
            this.StyleChoiceDisplayName = StyleChoiceDisplayName;
            this.SearchFor = SearchFor;
            this.ReplaceWith = ReplaceWith;
            this.CaseSensitive = CaseSensitive;
            this.StyleInstructions = StyleInstructions;
            this.StyleAnnotations = StyleAnnotations;
            this.UniqueId = UniqueId;
        }

        /// <summary>
        /// Reads back each value under the same nameof key that GetObjectData writes. Renaming a
        /// member changes its key on both sides at once, so data stored under the old name would no
        /// longer be found.
        /// </summary>
        private StyleChoiceItemModel(SerializationInfo info, StreamingContext context)
        {
            Check = (CheckType)info.GetValue(nameof(Check), typeof(CheckType));
            StyleChoiceDisplayName = (string)info.GetValue(nameof(StyleChoiceDisplayName), typeof(string));
            SearchFor = (string)info.GetValue(nameof(SearchFor), typeof(string));
            ReplaceWith = (string)info.GetValue(nameof(ReplaceWith), typeof(string));
            CaseSensitive = (bool)info.GetValue(nameof(CaseSensitive), typeof(bool));
            StyleInstructions = (string)info.GetValue(nameof(StyleInstructions), typeof(string));
            StyleAnnotations = (string)info.GetValue(nameof(StyleAnnotations), typeof(string));
            UniqueId = (StyleUniqueId)info.GetValue(nameof(UniqueId), typeof(StyleUniqueId));
        }

        /// <summary>
        /// Builds a new instance on every read. Because equality is by value, any two of these
        /// still compare equal.
        /// </summary>
        public static StyleChoiceItemModel Empty => New(CheckType.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, string.Empty, StyleUniqueId.Empty);

        public static StyleChoiceItemModel New(CheckType Check, string StyleChoiceDisplayName, string SearchFor, string ReplaceWith, bool CaseSensitive, string StyleInstructions, string StyleAnnotations, StyleUniqueId UniqueId) =>
            new StyleChoiceItemModel(Check, StyleChoiceDisplayName, SearchFor, ReplaceWith, CaseSensitive, StyleInstructions, StyleAnnotations, UniqueId);


        #region Serialization
        /// <summary>
        /// The order of AddValue calls does not matter, because values are looked up by key. Each
        /// key must match the one read in the private constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Check), Check);
            info.AddValue(nameof(StyleChoiceDisplayName), StyleChoiceDisplayName);
            info.AddValue(nameof(SearchFor), SearchFor);
            info.AddValue(nameof(ReplaceWith), ReplaceWith);
            info.AddValue(nameof(CaseSensitive), CaseSensitive);
            info.AddValue(nameof(StyleInstructions), StyleInstructions);
            info.AddValue(nameof(StyleAnnotations), StyleAnnotations);
            info.AddValue(nameof(UniqueId), UniqueId);
        }
        #endregion

        #region Equals and CompareTo
        /// <summary>
        /// Two nulls are equal. A null and an instance are not, because x?.Equals yields null and
        /// falls back to false.
        /// </summary>
        public static bool operator ==(StyleChoiceItemModel x, StyleChoiceItemModel y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        public static bool operator !=(StyleChoiceItemModel x, StyleChoiceItemModel y) => !(x == y);
        /// <summary>
        /// A null left side is never greater. A non-null left side against a null right side is
        /// greater, since CompareTo(null) returns 1.
        /// </summary>
        public static bool operator >(StyleChoiceItemModel x, StyleChoiceItemModel y) => !ReferenceEquals(x, y) && x is object && x.CompareTo(y) > 0;
        /// <summary>
        /// A null left side is less than any instance, so nulls sort first, which mirrors the &gt;
        /// operator.
        /// </summary>
        public static bool operator <(StyleChoiceItemModel x, StyleChoiceItemModel y) => !ReferenceEquals(x, y) && (x is null || x.CompareTo(y) < 0);
        public static bool operator >=(StyleChoiceItemModel x, StyleChoiceItemModel y) => ReferenceEquals(x, y) || (x is object && x.CompareTo(y) >= 0);
        public static bool operator <=(StyleChoiceItemModel x, StyleChoiceItemModel y) => ReferenceEquals(x, y) || x is null || x.CompareTo(y) <= 0;
        /// <summary>
        /// Compares fields in declaration order and stops at the first mismatch. A null other gives
        /// false rather than throwing.
        /// </summary>
        public bool Equals(StyleChoiceItemModel other) =>
            isnull(other) == false &&
            default(EqDefault<CheckType>).Equals(Check, other.Check) &&
            default(EqDefault<string>).Equals(StyleChoiceDisplayName, other.StyleChoiceDisplayName) &&
            default(EqDefault<string>).Equals(SearchFor, other.SearchFor) &&
            default(EqDefault<string>).Equals(ReplaceWith, other.ReplaceWith) &&
            default(EqDefault<bool>).Equals(CaseSensitive, other.CaseSensitive) &&
            default(EqDefault<string>).Equals(StyleInstructions, other.StyleInstructions) &&
            default(EqDefault<string>).Equals(StyleAnnotations, other.StyleAnnotations) &&
            default(EqDefault<StyleUniqueId>).Equals(UniqueId, other.UniqueId);

        public override bool Equals(object obj) => obj is StyleChoiceItemModel m && Equals(m);
        /// <summary>
        /// Any argument that is not this type, including null, makes this instance sort after it.
        /// </summary>
        public int CompareTo(object obj) => !(obj is StyleChoiceItemModel m) ? 1 : CompareTo(m);
        public int CompareTo(StyleChoiceItemModel other)
        {
            // A null other sorts before this instance, matching the operators above.
            if (isnull(other)) return 1;

            int _;
            // Lexicographic order: the first field that differs decides the result. With equal
            // checks and display names "A" and "B", the string comparison on the second line
            // returns a negative value and the remaining fields are never looked at.
            if ((_ = default(OrdDefault<CheckType>).Compare(Check, other.Check)) != 0) return _;
            if ((_ = default(OrdDefault<string>).Compare(StyleChoiceDisplayName, other.StyleChoiceDisplayName)) != 0) return _;
            if ((_ = default(OrdDefault<string>).Compare(SearchFor, other.SearchFor)) != 0) return _;
            if ((_ = default(OrdDefault<string>).Compare(ReplaceWith, other.ReplaceWith)) != 0) return _;
            if ((_ = default(OrdDefault<bool>).Compare(CaseSensitive, other.CaseSensitive)) != 0) return _;
            if ((_ = default(OrdDefault<string>).Compare(StyleInstructions, other.StyleInstructions)) != 0) return _;
            if ((_ = default(OrdDefault<string>).Compare(StyleAnnotations, other.StyleAnnotations)) != 0) return _;
            if ((_ = default(OrdDefault<StyleUniqueId>).Compare(UniqueId, other.UniqueId)) != 0) return _;

            return 0;
        }

        /// <summary>
        /// Every field that Equals compares feeds the hash, so equal instances always produce equal
        /// hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // The seed is larger than int.MaxValue, so the cast wraps to a negative int inside
                // unchecked. Each step XORs in one field's hash and multiplies by a fixed
                // constant, letting the multiplication overflow silently instead of throwing.
                int hashCode = (int)2166136261;
                hashCode = (hashCode ^ default(HashableDefault<CheckType>).GetHashCode(Check)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(StyleChoiceDisplayName)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(SearchFor)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(ReplaceWith)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(CaseSensitive)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(StyleInstructions)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(StyleAnnotations)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<StyleUniqueId>).GetHashCode(UniqueId)) * 16777619;

                return hashCode;
            }
        }
        #endregion

        /// <summary>
        /// Produces text of the form "(Check: ..., StyleChoiceDisplayName: ..., ...)". Any null
        /// reference field prints as "(Missing)" instead of an empty value.
        /// </summary>
        public override string ToString()
        {
            var str = new StringBuilder("(");
            str.Append(isnull(Check) ? "Check: (Missing)" : $"Check: {Check}");
            str.Append(", ");
            str.Append(isnull(StyleChoiceDisplayName) ? "StyleChoiceDisplayName: (Missing)" : "StyleChoiceDisplayName: " + StyleChoiceDisplayName);
            str.Append(", ");
            str.Append(isnull(SearchFor) ? "SearchFor: (Missing)" : "SearchFor: " + SearchFor);
            str.Append(", ");
            str.Append(isnull(ReplaceWith) ? "ReplaceWith: (Missing)" : "ReplaceWith: " + ReplaceWith);
            str.Append(", ");
            str.Append(isnull(CaseSensitive) ? "CaseSensitive: (Missing)" : $"CaseSensitive: {CaseSensitive}");
            str.Append(", ");
            str.Append(isnull(StyleInstructions) ? "StyleInstructions: (Missing)" : "StyleInstructions: " + StyleInstructions);
            str.Append(", ");
            str.Append(isnull(StyleAnnotations) ? "StyleAnnotations: (Missing)" : "StyleAnnotations: " + StyleAnnotations);
            str.Append(", ");
            str.Append(isnull(UniqueId) ? "UniqueId: (Missing)" : $"UniqueId: {UniqueId}");
            str.Append(')');
            return str.ToString();
        }

        /// <summary>
        /// Copies this instance and replaces only the arguments that are not null. For example,
        /// With(SearchFor: "x") keeps the other seven values. A field therefore cannot be set to
        /// null here. CaseSensitive is a nullable bool so that false can still be passed and
        /// applied.
        /// </summary>
        public StyleChoiceItemModel With(
            CheckType Check = null,
            string StyleChoiceDisplayName = null,
            string SearchFor = null,
            string ReplaceWith = null,
            bool? CaseSensitive = null,
            string StyleInstructions = null,
            string StyleAnnotations = null,
            StyleUniqueId UniqueId = null) =>
            new StyleChoiceItemModel(
                Check ?? this.Check,
                StyleChoiceDisplayName ?? this.StyleChoiceDisplayName,
                SearchFor ?? this.SearchFor,
                ReplaceWith ?? this.ReplaceWith,
                CaseSensitive ?? this.CaseSensitive,
                StyleInstructions ?? this.StyleInstructions,
                StyleAnnotations ?? this.StyleAnnotations,
                UniqueId ?? this.UniqueId);

        /// <summary>
        /// Public accessors that return the shared lens instances, so callers can read or replace
        /// one field of an item in a lens-based update.
        /// </summary>
        public static Lens<StyleChoiceItemModel, CheckType> check => Lenses.Check;
        public static Lens<StyleChoiceItemModel, string> styleChoiceDisplayName => Lenses.StyleChoiceDisplayName;
        public static Lens<StyleChoiceItemModel, string> searchFor => Lenses.SearchFor;
        public static Lens<StyleChoiceItemModel, string> replaceWith => Lenses.ReplaceWith;
        public static Lens<StyleChoiceItemModel, bool> caseSensitive => Lenses.CaseSensitive;
        public static Lens<StyleChoiceItemModel, string> styleInstructions => Lenses.StyleInstructions;
        public static Lens<StyleChoiceItemModel, string> styleAnnotations => Lenses.StyleAnnotations;
        public static Lens<StyleChoiceItemModel, StyleUniqueId> uniqueId => Lenses.UniqueId;

        /// <summary>
        /// Lenses are built once, as static readonly fields, and each setter delegates to With.
        /// </summary>
        private static class Lenses
        {
            /// <summary>
            /// The setter takes the new value m and returns a function from an old item to a copy
            /// holding m. Because it goes through With, setting a null check keeps the existing
            /// one.
            /// </summary>
            public static readonly Lens<StyleChoiceItemModel, CheckType> Check = Lens<StyleChoiceItemModel, CheckType>.New(m => m.Check, m => x => x.With(Check: m));
            public static readonly Lens<StyleChoiceItemModel, string> StyleChoiceDisplayName = Lens<StyleChoiceItemModel, string>.New(m => m.StyleChoiceDisplayName, m => x => x.With(StyleChoiceDisplayName: m));
            public static readonly Lens<StyleChoiceItemModel, string> SearchFor = Lens<StyleChoiceItemModel, string>.New(m => m.SearchFor, m => x => x.With(SearchFor: m));
            public static readonly Lens<StyleChoiceItemModel, string> ReplaceWith = Lens<StyleChoiceItemModel, string>.New(m => m.ReplaceWith, m => x => x.With(ReplaceWith: m));
            /// <summary>
            /// Here m is a plain bool, which With receives as a non-null bool?, so both true and
            /// false are applied.
            /// </summary>
            public static readonly Lens<StyleChoiceItemModel, bool> CaseSensitive = Lens<StyleChoiceItemModel, bool>.New(m => m.CaseSensitive, m => x => x.With(CaseSensitive: m));
            public static readonly Lens<StyleChoiceItemModel, string> StyleInstructions = Lens<StyleChoiceItemModel, string>.New(m => m.StyleInstructions, m => x => x.With(StyleInstructions: m));
            public static readonly Lens<StyleChoiceItemModel, string> StyleAnnotations = Lens<StyleChoiceItemModel, string>.New(m => m.StyleAnnotations, m => x => x.With(StyleAnnotations: m));
            public static readonly Lens<StyleChoiceItemModel, StyleUniqueId> UniqueId = Lens<StyleChoiceItemModel, StyleUniqueId>.New(m => m.UniqueId, m => x => x.With(UniqueId: m));
        }
    }
}
