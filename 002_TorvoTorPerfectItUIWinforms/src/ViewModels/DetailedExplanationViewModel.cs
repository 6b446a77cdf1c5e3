/*
 * Holds the four strings of a detailed explanation as an immutable value with structural equality,
 * ordering, hashing, serialization hooks and lenses. Values are created through the constructor or
 * New. They change only by copying through With, which the nested lenses use as their setters.
 * Equals, CompareTo and GetHashCode visit the fields in the same order: Authority, Contents,
 * Style, SeeMoreText. The equality and comparison operators settle reference identity and null
 * first, then defer to Equals or CompareTo.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.UI.Winforms.ViewModels
{
    [Serializable]
    public sealed class DetailedExplanationViewModel : IEquatable<DetailedExplanationViewModel>, IComparable<DetailedExplanationViewModel>, IComparable
    {
        /// <summary>
        /// Stores the strings as given, with no validation, so null values are kept; ToString
        /// prints a separate marker for each null field.
        /// </summary>
        public DetailedExplanationViewModel(string Authority, string Contents, string Style, string SeeMoreText)
        {
            this.Authority = Authority;
            this.Contents = Contents;
            this.Style = Style;
            this.SeeMoreText = SeeMoreText;
        }

        /// <summary>
        /// Rebuilds an instance from the entries written by GetObjectData, looking each one up
        /// under its property name, so renaming a property changes the key on both sides.
        /// </summary>
        private DetailedExplanationViewModel(SerializationInfo info, StreamingContext context)
            : this(
                  (string)info.GetValue(nameof(Authority), typeof(string)),
                  (string)info.GetValue(nameof(Contents), typeof(string)),
                  (string)info.GetValue(nameof(Style), typeof(string)),
                  (string)info.GetValue(nameof(SeeMoreText), typeof(string))
                )
        {
        }

        /// <summary>
        /// Every field is the empty string; because instances are immutable, this one instance can
        /// be shared without copying.
        /// </summary>
        public static readonly DetailedExplanationViewModel Empty = new DetailedExplanationViewModel(string.Empty, string.Empty, string.Empty, string.Empty);

        public string Authority { get; }

        public string Contents { get; }

        public string Style { get; }

        public string SeeMoreText { get; }

        public static DetailedExplanationViewModel New(string Authority, string Contents, string Style, string SeeMoreText) =>
            new DetailedExplanationViewModel(Authority, Contents, Style, SeeMoreText);

        public void Deconstruct(out string Authority, out string Contents, out string Style, out string SeeMoreText)
        {
            Authority = this.Authority;
            Contents = this.Contents;
            Style = this.Style;
            SeeMoreText = this.SeeMoreText;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Authority), Authority);
            info.AddValue(nameof(Contents), Contents);
            info.AddValue(nameof(Style), Style);
            info.AddValue(nameof(SeeMoreText), SeeMoreText);
        }

        /// <summary>
        /// Identity is checked first, so two nulls are equal; a null left side with a non-null
        /// right side gives false through the null-conditional, and otherwise the field-wise Equals
        /// decides.
        /// </summary>
        public static bool operator ==(DetailedExplanationViewModel x, DetailedExplanationViewModel y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(DetailedExplanationViewModel x, DetailedExplanationViewModel y) =>
            !(x == y);

        /// <summary>
        /// Null ranks lowest: x &gt; y is false when x is null or the same reference as y, and
        /// otherwise CompareTo decides, which returns 1 for a null y.
        /// </summary>
        public static bool operator >(DetailedExplanationViewModel x, DetailedExplanationViewModel y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// With a null x, x &lt; y holds only when y is non-null. Example: null &lt; Empty is true,
        /// while Empty &lt; null is false because CompareTo returns 1.
        /// </summary>
        public static bool operator <(DetailedExplanationViewModel x, DetailedExplanationViewModel y) =>
            !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        public static bool operator >=(DetailedExplanationViewModel x, DetailedExplanationViewModel y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// The identity test makes null &lt;= null true, and a null x is &lt;= any y.
        /// </summary>
        public static bool operator <=(DetailedExplanationViewModel x, DetailedExplanationViewModel y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Stops at the first field that differs; a null other is never equal.
        /// </summary>
        public bool Equals(DetailedExplanationViewModel other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<string>).Equals(Authority, other.Authority)) return false;
            if (!default(EqDefault<string>).Equals(Contents, other.Contents)) return false;
            if (!default(EqDefault<string>).Equals(Style, other.Style)) return false;
            if (!default(EqDefault<string>).Equals(SeeMoreText, other.SeeMoreText)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is DetailedExplanationViewModel other && Equals(other);

        /// <summary>
        /// Null and objects of any other type sort below this instance.
        /// </summary>
        public int CompareTo(object obj) =>
            obj is DetailedExplanationViewModel other ? CompareTo(other) : 1;

        /// <summary>
        /// Orders lexicographically in field order, so a later field matters only when all earlier
        /// ones tie. Example: with equal Authority values but different Contents, the sign of the
        /// Contents comparison is returned and Style is never read.
        /// </summary>
        public int CompareTo(DetailedExplanationViewModel other)
        {
            if (isnull(other)) return 1;
            var result = default(OrdDefault<string>).Compare(Authority, other.Authority);
            if (result != 0) return result;
            result = default(OrdDefault<string>).Compare(Contents, other.Contents);
            if (result != 0) return result;
            result = default(OrdDefault<string>).Compare(Style, other.Style);
            if (result != 0) return result;
            result = default(OrdDefault<string>).Compare(SeeMoreText, other.SeeMoreText);
            if (result != 0) return result;
            return 0;
        }

        /// <summary>
        /// Starts from a fixed seed and, for each field in the same order as Equals, XORs in the
        /// field hash and multiplies by a constant; unchecked lets the multiplication wrap around
        /// instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = -2128831035;
                hash = (default(HashableDefault<string>).GetHashCode(Authority) ^ hash) * 16777619;
                hash = (default(HashableDefault<string>).GetHashCode(Contents) ^ hash) * 16777619;
                hash = (default(HashableDefault<string>).GetHashCode(Style) ^ hash) * 16777619;
                hash = (default(HashableDefault<string>).GetHashCode(SeeMoreText) ^ hash) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// Assembles the text from resource fragments: an opening piece, then for each field a null
        /// marker or a label followed by the value, with a shared separator between fields and a
        /// closing parenthesis.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder(ResourceStrings.GetString(-1288933393));
            sb.Append(isnull(Authority) ? ResourceStrings.GetString(-1288933595) : ResourceStrings.GetString(-1288933421) + Authority);
            sb.Append(ResourceStrings.GetString(-1288933920));
            sb.Append(isnull(Contents) ? ResourceStrings.GetString(-1288933618) : ResourceStrings.GetString(-1288933571) + Contents);
            sb.Append(ResourceStrings.GetString(-1288933920));
            sb.Append(isnull(Style) ? ResourceStrings.GetString(-1288933517) : ResourceStrings.GetString(-1288933531) + Style);
            sb.Append(ResourceStrings.GetString(-1288933920));
            sb.Append(isnull(SeeMoreText) ? ResourceStrings.GetString(-1288933541) : ResourceStrings.GetString(-1288933561) + SeeMoreText);
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Copies the instance and replaces only the arguments that are not null, because null
        /// means keep. Example: model.With(Style: "bold") keeps the other three fields.
        /// </summary>
        public DetailedExplanationViewModel With(string Authority = null, string Contents = null, string Style = null, string SeeMoreText = null) =>
            new DetailedExplanationViewModel(Authority ?? this.Authority, Contents ?? this.Contents, Style ?? this.Style, SeeMoreText ?? this.SeeMoreText);

        public static Lens<DetailedExplanationViewModel, string> authority => Lenses.AuthorityLens;

        public static Lens<DetailedExplanationViewModel, string> contents => Lenses.ContentsLens;

        public static Lens<DetailedExplanationViewModel, string> style => Lenses.StyleLens;

        public static Lens<DetailedExplanationViewModel, string> seeMoreText => Lenses.SeeMoreTextLens;

        /// <summary>
        /// Each lens pairs a getter with a setter that returns a new instance through With, so
        /// setting null through a lens leaves the field unchanged.
        /// </summary>
        private static class Lenses
        {
            public static readonly Lens<DetailedExplanationViewModel, string> AuthorityLens =
                Lens<DetailedExplanationViewModel, string>.New(p => p.Authority, x => p => p.With(Authority: x));

            public static readonly Lens<DetailedExplanationViewModel, string> ContentsLens =
                Lens<DetailedExplanationViewModel, string>.New(p => p.Contents, x => p => p.With(Contents: x));

            public static readonly Lens<DetailedExplanationViewModel, string> StyleLens =
                Lens<DetailedExplanationViewModel, string>.New(p => p.Style, x => p => p.With(Style: x));

            public static readonly Lens<DetailedExplanationViewModel, string> SeeMoreTextLens =
                Lens<DetailedExplanationViewModel, string>.New(p => p.SeeMoreText, x => p => p.With(SeeMoreText: x));
        }
    }
}
