/*
 * An immutable view model that carries what an About form shows: product name and image, title,
 * version, licence holder, type, expiry, unlocked features, an optional thank-you message, and an
 * action that opens the latest-version check. Every field is set once through the constructor, and
 * changes produce new copies through With, which the static lenses also use. Equality, ordering
 * and hashing all walk the same ten fields in the same declaration order. GetObjectData and the
 * private constructor write and read those fields under matching string keys.
 */
using LanguageExt;

using TorvoTor.PerfectIt.DataTypes.Application;
using LanguageExt.ClassInstances;
using System;
using System.Drawing;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.UI.Winforms.ViewModels
{
    /// <summary>
    /// Sealed with get-only properties, so an instance never changes after it is built; two
    /// instances compare equal only when all ten fields match.
    /// </summary>
    [Serializable]
    public sealed class AboutFormViewModel : IEquatable<AboutFormViewModel>, IComparable<AboutFormViewModel>, IComparable
    {
        /// <summary>
        /// This is the shared blank instance. Its product name is empty, the expiry is
        /// DateTime.MinValue, it has no unlocks and no message, and its callback does nothing. Its
        /// title is the text "TorvoTor" taken from the namespace name.
        /// </summary>
        public static readonly AboutFormViewModel Empty = new AboutFormViewModel(AppName.New(string.Empty), Option<Image>.None, nameof(TorvoTor), string.Empty, string.Empty, string.Empty, DateTime.MinValue, Seq<string>(), Option<string>.None, () => { });

        /// <summary>
        /// Stores each argument as given with no checks, so nulls and empty strings are accepted
        /// and passed on to the form unchanged.
        /// </summary>
        public AboutFormViewModel(AppName ProductName, Option<Image> ProductImage, string Title, string Version, string LicensedTo, string LicenseType, DateTime LicenseExpires, Seq<string> LicenseUnlocks, Option<string> ThankYouMessage, Action ShowCheckLatestVersionUrl)
        {
            this.ProductName = ProductName;
            this.ProductImage = ProductImage;
            this.Title = Title;
            this.Version = Version;
            this.LicensedTo = LicensedTo;
            this.LicenseType = LicenseType;
            this.LicenseExpires = LicenseExpires;
            this.LicenseUnlocks = LicenseUnlocks;
            this.ThankYouMessage = ThankYouMessage;
            this.ShowCheckLatestVersionUrl = ShowCheckLatestVersionUrl;
        }

        /// <summary>
        /// Get-only auto-properties are assigned only in the constructors, which is what lets
        /// instances be shared, such as Empty, without being altered by a caller.
        /// </summary>
        public AppName ProductName { get; }
        public Option<Image> ProductImage { get; }
        public string Title { get; }
        public string Version { get; }
        public string LicensedTo { get; }
        public string LicenseType { get; }
        public DateTime LicenseExpires { get; }
        public Seq<string> LicenseUnlocks { get; }
        public Option<string> ThankYouMessage { get; }
        public Action ShowCheckLatestVersionUrl { get; }
        /// <summary>
        /// Same as calling the constructor, but as a static method it can be passed around as a
        /// function value.
        /// </summary>
        public static AboutFormViewModel New(AppName ProductName, Option<Image> ProductImage, string Title, string Version, string LicensedTo, string LicenseType, DateTime LicenseExpires, Seq<string> LicenseUnlocks, Option<string> ThankYouMessage, Action ShowCheckLatestVersionUrl)
        {
            return new AboutFormViewModel(ProductName, ProductImage, Title, Version, LicensedTo, LicenseType, LicenseExpires, LicenseUnlocks, ThankYouMessage, ShowCheckLatestVersionUrl);
        }
        /// <summary>
        /// Outputs follow the constructor's parameter order, so positional deconstruction lines up
        /// with positional construction.
        /// </summary>
        public void Deconstruct(out AppName ProductName, out Option<Image> ProductImage, out string Title, out string Version, out string LicensedTo, out string LicenseType, out DateTime LicenseExpires, out Seq<string> LicenseUnlocks, out Option<string> ThankYouMessage, out Action ShowCheckLatestVersionUrl)
        {
            ProductName = this.ProductName;
            ProductImage = this.ProductImage;
            Title = this.Title;
            Version = this.Version;
            LicensedTo = this.LicensedTo;
            LicenseType = this.LicenseType;
            LicenseExpires = this.LicenseExpires;
            LicenseUnlocks = this.LicenseUnlocks;
            ThankYouMessage = this.ThankYouMessage;
            ShowCheckLatestVersionUrl = this.ShowCheckLatestVersionUrl;
        }
        /// <summary>
        /// Each key string here must match the one the serialization constructor reads below;
        /// renaming one side alone makes GetValue fail to find the entry on load.
        /// </summary>
        public void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("ProductName", ProductName, typeof(AppName));
            info.AddValue("ProductImage", ProductImage, typeof(Option<Image>));
            info.AddValue("Title", Title, typeof(string));
            info.AddValue("Version", Version, typeof(string));
            info.AddValue("LicensedTo", LicensedTo, typeof(string));
            info.AddValue("LicenseType", LicenseType, typeof(string));
            info.AddValue("LicenseExpires", LicenseExpires, typeof(DateTime));
            info.AddValue("LicenseUnlocks", LicenseUnlocks, typeof(Seq<string>));
            info.AddValue("ThankYouMessage", ThankYouMessage, typeof(Option<string>));
            info.AddValue("ShowCheckLatestVersionUrl", ShowCheckLatestVersionUrl, typeof(Action));
        }
        /// <summary>
        /// Rebuilds every field from the entries that GetObjectData wrote, using the same names and
        /// types; the casts assume each stored value has the recorded type.
        /// </summary>
        AboutFormViewModel(global::System.Runtime.Serialization.SerializationInfo e, global::System.Runtime.Serialization.StreamingContext f) {
            ProductName = (AppName) e.GetValue("ProductName", typeof(AppName));
            ProductImage = (Option<Image>) e.GetValue("ProductImage", typeof(Option<Image>));
            Title = (string) e.GetValue("Title", typeof(string));
            Version = (string) e.GetValue("Version", typeof(string));
            LicensedTo = (string) e.GetValue("LicensedTo", typeof(string));
            LicenseType = (string) e.GetValue("LicenseType", typeof(string));
            LicenseExpires = (DateTime) e.GetValue("LicenseExpires", typeof(DateTime));
            LicenseUnlocks = (Seq<string>) e.GetValue("LicenseUnlocks", typeof(Seq<string>));
            ThankYouMessage = (Option<string>) e.GetValue("ThankYouMessage", typeof(Option<string>));
            ShowCheckLatestVersionUrl = (Action) e.GetValue("ShowCheckLatestVersionUrl", typeof(Action));
        }
        /// <summary>
        /// Same reference, including both null, is equal; otherwise a null left side yields false
        /// through the ?? fallback, and a non-null left side defers to Equals, which rejects a null
        /// right side.
        /// </summary>
        public static bool operator ==(AboutFormViewModel x,AboutFormViewModel y)
        {
            if(!object.ReferenceEquals(x, y)) return (x?.Equals(y)) ?? false;
            return true;
        }
        public static bool operator !=(AboutFormViewModel x,AboutFormViewModel y)
        {
            return !(x == y);
        }
        /// <summary>
        /// A null left side is never greater. A non-null left side against null is greater, because
        /// CompareTo returns 1 when the other side is null.
        /// </summary>
        public static bool operator >(AboutFormViewModel x,AboutFormViewModel y)
        {
            return !object.ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        }
        public static bool operator <(AboutFormViewModel x,AboutFormViewModel y)
        {
            // Null sorts before any non-null value: null < x is true, while x < null is false
            // because CompareTo(null) returns 1.
            return !object.ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
        }
        /// <summary>
        /// True for the same reference or both null; a null left side against a non-null right side
        /// is false, matching null sorting first.
        /// </summary>
        public static bool operator >=(AboutFormViewModel x,AboutFormViewModel y)
        {
            return object.ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;
        }
        /// <summary>
        /// True for the same reference, or when the left side is null and the right side is not, or
        /// when CompareTo gives zero or less.
        /// </summary>
        public static bool operator <=(AboutFormViewModel x,AboutFormViewModel y)
        {
            return object.ReferenceEquals(x, y) || (x is null && !(y is null) || x.CompareTo(y) <= 0);
        }
        /// <summary>
        /// Checks fields in declaration order and returns false at the first mismatch. The Action
        /// field uses default delegate equality, so two models built with separately written
        /// lambdas are unequal even when every other field matches.
        /// </summary>
        public bool Equals(AboutFormViewModel other)
        {
            if(isnull(other)) return false;
            if(!default(EqDefault<AppName>).Equals(ProductName, other.ProductName)) return false;
            if(!default(EqDefault<Option<Image>>).Equals(ProductImage, other.ProductImage)) return false;
            if(!default(EqDefault<string>).Equals(Title, other.Title)) return false;
            if(!default(EqDefault<string>).Equals(Version, other.Version)) return false;
            if(!default(EqDefault<string>).Equals(LicensedTo, other.LicensedTo)) return false;
            if(!default(EqDefault<string>).Equals(LicenseType, other.LicenseType)) return false;
            if(!default(EqDefault<DateTime>).Equals(LicenseExpires, other.LicenseExpires)) return false;
            if(!default(EqDefault<Seq<string>>).Equals(LicenseUnlocks, other.LicenseUnlocks)) return false;
            if(!default(EqDefault<Option<string>>).Equals(ThankYouMessage, other.ThankYouMessage)) return false;
            if(!default(EqDefault<Action>).Equals(ShowCheckLatestVersionUrl, other.ShowCheckLatestVersionUrl)) return false;
            return true;
        }

        /// <summary>
        /// Any object that is not an AboutFormViewModel, including null, is unequal; everything
        /// else goes to the typed Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var rhs = obj as AboutFormViewModel;
            return (rhs is null) ? false : Equals(rhs);
        }

        /// <summary>
        /// Null or an object of another type returns 1, so this instance sorts after it.
        /// </summary>
        public int CompareTo(object obj)
        {
            var other = obj as AboutFormViewModel;
            if(other is null) return 1;
            return CompareTo(other);
        }
        /// <summary>
        /// Lexicographic order over the fields in declaration order, where the first non-zero
        /// comparison decides. For example, if ProductName and ProductImage are equal and Title is
        /// "A" against "B", the string comparison is negative and that result is returned without
        /// looking at later fields.
        /// </summary>
        public int CompareTo(AboutFormViewModel other)
        {
            if(isnull(other)) return 1;
            var c = 0;
            c = default(OrdDefault<AppName>).Compare(ProductName, other.ProductName);
            if(c != 0) return c;
            c = default(OrdDefault<Option<Image>>).Compare(ProductImage, other.ProductImage);
            if(c != 0) return c;
            c = default(OrdDefault<string>).Compare(Title, other.Title);
            if(c != 0) return c;
            c = default(OrdDefault<string>).Compare(Version, other.Version);
            if(c != 0) return c;
            c = default(OrdDefault<string>).Compare(LicensedTo, other.LicensedTo);
            if(c != 0) return c;
            c = default(OrdDefault<string>).Compare(LicenseType, other.LicenseType);
            if(c != 0) return c;
            c = default(OrdDefault<DateTime>).Compare(LicenseExpires, other.LicenseExpires);
            if(c != 0) return c;
            c = default(OrdDefault<Seq<string>>).Compare(LicenseUnlocks, other.LicenseUnlocks);
            if(c != 0) return c;
            c = default(OrdDefault<Option<string>>).Compare(ThankYouMessage, other.ThankYouMessage);
            if(c != 0) return c;
            c = default(OrdDefault<Action>).Compare(ShowCheckLatestVersionUrl, other.ShowCheckLatestVersionUrl);
            if(c != 0) return c;
            return 0;
        }
        public override int GetHashCode()
        {
            // Starts from the 32-bit FNV offset basis, written as a signed int, then folds in each
            // field's hash in declaration order by xor followed by multiplication by the FNV prime
            // 16777619. Equal models give equal hashes because they hash the same fields that
            // Equals compares.
            int hash = -2128831035;
            // Unchecked lets the repeated multiplication wrap around on overflow instead of
            // throwing when the project is built with overflow checking.
            unchecked
            {
                hash = (hash ^ default(HashableDefault<AppName>).GetHashCode(ProductName)) * 16777619;
                hash = (hash ^ default(HashableDefault<Option<Image>>).GetHashCode(ProductImage)) * 16777619;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(Title)) * 16777619;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(Version)) * 16777619;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(LicensedTo)) * 16777619;
                hash = (hash ^ default(HashableDefault<string>).GetHashCode(LicenseType)) * 16777619;
                hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(LicenseExpires)) * 16777619;
                hash = (hash ^ default(HashableDefault<Seq<string>>).GetHashCode(LicenseUnlocks)) * 16777619;
                hash = (hash ^ default(HashableDefault<Option<string>>).GetHashCode(ThankYouMessage)) * 16777619;
                hash = (hash ^ default(HashableDefault<Action>).GetHashCode(ShowCheckLatestVersionUrl)) * 16777619;
            }
            return hash;
        }

        /// <summary>
        /// Builds one line of the form "(field, field, ...)" in declaration order. Option, Seq and
        /// AppName values are wrapped in Some(...), and a null string field prints as (null).
        /// </summary>
        public override string ToString()
        {
            var sb = new global::System.Text.StringBuilder("(");
            sb.Append(isnull(ProductName) ? "None" : $"Some({ProductName})");
            sb.Append(", ");
            sb.Append(isnull(ProductImage) ? "None" : $"Some({ProductImage})");
            sb.Append(", ");
            sb.Append(isnull(Title) ? "(null)" : "\"" + Title);
            sb.Append(", ");
            sb.Append(isnull(Version) ? "(null)" : "\"" + Version);
            sb.Append(", ");
            sb.Append(isnull(LicensedTo) ? "(null)" : "\"" + LicensedTo);
            sb.Append(", ");
            sb.Append(isnull(LicenseType) ? "(null)" : "\"" + LicenseType);
            sb.Append(", ");
            sb.Append(isnull(LicenseExpires) ? "None" : $"{LicenseExpires}");
            sb.Append(", ");
            sb.Append(isnull(LicenseUnlocks) ? "None" : $"Some({LicenseUnlocks})");
            sb.Append(", ");
            sb.Append(isnull(ThankYouMessage) ? "None" : $"Some({ThankYouMessage})");
            sb.Append(", ");
            sb.Append(isnull(ShowCheckLatestVersionUrl) ? "None" : $"Some({ShowCheckLatestVersionUrl})");
            sb.Append(')');
            return sb.ToString();
        }
        /// <summary>
        /// Each parameter defaults to null, meaning "keep the current value". Nullable wrappers let
        /// the struct fields Option, DateTime and Seq also be left out. So m.With(Version: "2.0")
        /// copies every other field from m. Because null means "keep", a reference field such as
        /// Title or the action cannot be cleared to null through this method.
        /// </summary>
        public AboutFormViewModel With(AppName ProductName = null, Option<Image>? ProductImage = null, string Title = null, string Version = null, string LicensedTo = null, string LicenseType = null, DateTime? LicenseExpires = null, Seq<string>? LicenseUnlocks = null, Option<string>? ThankYouMessage = null, Action ShowCheckLatestVersionUrl = null)
        {
            return new AboutFormViewModel(ProductName ?? this.ProductName, ProductImage ?? this.ProductImage, Title ?? this.Title, Version ?? this.Version, LicensedTo ?? this.LicensedTo, LicenseType ?? this.LicenseType, LicenseExpires ?? this.LicenseExpires, LicenseUnlocks ?? this.LicenseUnlocks, ThankYouMessage ?? this.ThankYouMessage, ShowCheckLatestVersionUrl ?? this.ShowCheckLatestVersionUrl);
        }
        /// <summary>
        /// One lens per field. Each lens reads the property and writes through With, so setting a
        /// value returns a new model and leaves the source unchanged, including the null-means-keep
        /// rule.
        /// </summary>
        static class Lenses
        {
            public static readonly Lens<AboutFormViewModel, AppName> ProductNameLens = Lens<AboutFormViewModel, AppName>.New(e => e.ProductName, e => m => m.With(ProductName: e));
            public static readonly Lens<AboutFormViewModel, Option<Image>> ProductImageLens = Lens<AboutFormViewModel, Option<Image>>.New(e => e.ProductImage, e => m => m.With(ProductImage: e));
            public static readonly Lens<AboutFormViewModel, string> TitleLens = Lens<AboutFormViewModel, string>.New(e => e.Title, e => m => m.With(Title: e));
            public static readonly Lens<AboutFormViewModel, string> VersionLens = Lens<AboutFormViewModel, string>.New(e => e.Version, e => m => m.With(Version: e));
            public static readonly Lens<AboutFormViewModel, string> LicensedToLens = Lens<AboutFormViewModel, string>.New(e => e.LicensedTo, e => m => m.With(LicensedTo: e));
            public static readonly Lens<AboutFormViewModel, string> LicenseTypeLens = Lens<AboutFormViewModel, string>.New(e => e.LicenseType, e => m => m.With(LicenseType: e));
            public static readonly Lens<AboutFormViewModel, DateTime> LicenseExpiresLens = Lens<AboutFormViewModel, DateTime>.New(e => e.LicenseExpires, e => m => m.With(LicenseExpires: e));
            public static readonly Lens<AboutFormViewModel, Seq<string>> LicenseUnlocksLens = Lens<AboutFormViewModel, Seq<string>>.New(e => e.LicenseUnlocks, e => m => m.With(LicenseUnlocks: e));
            public static readonly Lens<AboutFormViewModel, Option<string>> ThankYouMessageLens = Lens<AboutFormViewModel, Option<string>>.New(e => e.ThankYouMessage, e => m => m.With(ThankYouMessage: e));
            public static readonly Lens<AboutFormViewModel, Action> ShowCheckLatestVersionUrlLens = Lens<AboutFormViewModel, Action>.New(e => e.ShowCheckLatestVersionUrl, e => m => m.With(ShowCheckLatestVersionUrl: e));
        }
        /// <summary>
        /// Public camel-case accessors that expose the nested lenses, so callers can compose or
        /// apply field updates without seeing the Lenses class itself.
        /// </summary>
        public static Lens<AboutFormViewModel, AppName> productName => Lenses.ProductNameLens;
        public static Lens<AboutFormViewModel, Option<Image>> productImage => Lenses.ProductImageLens;
        public static Lens<AboutFormViewModel, string> title => Lenses.TitleLens;
        public static Lens<AboutFormViewModel, string> version => Lenses.VersionLens;
        public static Lens<AboutFormViewModel, string> licensedTo => Lenses.LicensedToLens;
        public static Lens<AboutFormViewModel, string> licenseType => Lenses.LicenseTypeLens;
        public static Lens<AboutFormViewModel, DateTime> licenseExpires => Lenses.LicenseExpiresLens;
        public static Lens<AboutFormViewModel, Seq<string>> licenseUnlocks => Lenses.LicenseUnlocksLens;
        public static Lens<AboutFormViewModel, Option<string>> thankYouMessage => Lenses.ThankYouMessageLens;
        public static Lens<AboutFormViewModel, Action> showCheckLatestVersionUrl => Lenses.ShowCheckLatestVersionUrlLens;
    }
}
