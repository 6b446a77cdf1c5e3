/*
 * Describes one reported issue as an immutable value: a check name, a description, an optional
 * tooltip, an optional nested DetailedExplanationViewModel and a flag for the prefer-other-option
 * balloon. The optional parts are Option values. TooltipAvailable, DetailedExplanationAvailable
 * and SeeMoreText are computed from them on each read, so callers don't have to unwrap the options
 * themselves. Equality, ordering and hashing walk the five fields in declaration order. Copies are
 * made through With, which the five lenses in the nested Lenses class use as their setters.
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
    public sealed class IssueInfoViewModel : IEquatable<IssueInfoViewModel>, IComparable<IssueInfoViewModel>, IComparable
    {
        /// <summary>
        /// Stores the values as given. The strings are not checked for null, while the Option
        /// parameters are structs and so always hold Some or None.
        /// </summary>
        public IssueInfoViewModel(
            string CheckName,
            string DescriptionOfIssue,
            Option<string> TooltipText,
            Option<DetailedExplanationViewModel> DetailedExplanation,
            bool DisplayPreferOtherOptionBalloon
        )
        {
            this.CheckName = CheckName;
            this.DescriptionOfIssue = DescriptionOfIssue;
            this.TooltipText = TooltipText;
            this.DetailedExplanation = DetailedExplanation;
            this.DisplayPreferOtherOptionBalloon = DisplayPreferOtherOptionBalloon;
        }

        /// <summary>
        /// Restores the five entries written by GetObjectData and casts each back to its declared
        /// type, including the two Option values and the bool. The keys come from nameof, so they
        /// follow the property names.
        /// </summary>
        private IssueInfoViewModel(SerializationInfo info, StreamingContext context)
            : this(
                (string)info.GetValue(nameof(CheckName), typeof(string)),
                (string)info.GetValue(nameof(DescriptionOfIssue), typeof(string)),
                (Option<string>)info.GetValue(nameof(TooltipText), typeof(Option<string>)),
                (Option<DetailedExplanationViewModel>)info.GetValue(nameof(DetailedExplanation), typeof(Option<DetailedExplanationViewModel>)),
                (bool)info.GetValue(nameof(DisplayPreferOtherOptionBalloon), typeof(bool))
            )
        {
        }

        /// <summary>
        /// Both options are None and both strings are empty, but the balloon flag is true. A value
        /// built from Empty by changing other fields keeps the flag true unless it is set
        /// explicitly.
        /// </summary>
        public static readonly IssueInfoViewModel Empty = new IssueInfoViewModel(
            string.Empty,
            string.Empty,
            Option<string>.None,
            Option<DetailedExplanationViewModel>.None,
            true
        );

        public string CheckName { get; }

        public string DescriptionOfIssue { get; }

        public Option<string> TooltipText { get; }

        public Option<DetailedExplanationViewModel> DetailedExplanation { get; }

        /// <summary>
        /// Both Available properties are computed from the options on each read rather than stored,
        /// so they always agree with TooltipText and DetailedExplanation.
        /// </summary>
        public bool TooltipAvailable => TooltipText.IsSome;

        public bool DetailedExplanationAvailable => DetailedExplanation.IsSome;

        /// <summary>
        /// Gives None when there is no explanation, otherwise Some of its SeeMoreText. Example:
        /// with DetailedExplanation set to Some(DetailedExplanationViewModel.New("a", "b", "c",
        /// "More")), this yields Some("More").
        /// </summary>
        public Option<string> SeeMoreText => DetailedExplanation.Map(e => e.SeeMoreText);

        public bool DisplayPreferOtherOptionBalloon { get; }

        public static IssueInfoViewModel New(string CheckName, string DescriptionOfIssue, Option<string> TooltipText, Option<DetailedExplanationViewModel> DetailedExplanation, bool DisplayPreferOtherOptionBalloon) =>
            new IssueInfoViewModel(CheckName, DescriptionOfIssue, TooltipText, DetailedExplanation, DisplayPreferOtherOptionBalloon);

        public void Deconstruct(out string CheckName, out string DescriptionOfIssue, out Option<string> TooltipText, out Option<DetailedExplanationViewModel> DetailedExplanation, out bool DisplayPreferOtherOptionBalloon)
        {
            CheckName = this.CheckName;
            DescriptionOfIssue = this.DescriptionOfIssue;
            TooltipText = this.TooltipText;
            DetailedExplanation = this.DetailedExplanation;
            DisplayPreferOtherOptionBalloon = this.DisplayPreferOtherOptionBalloon;
        }

        /// <summary>
        /// Writes each field under its nameof key, the same keys the serialization constructor
        /// reads back. The Option values are stored as objects in their own right.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(CheckName), CheckName);
            info.AddValue(nameof(DescriptionOfIssue), DescriptionOfIssue);
            info.AddValue(nameof(TooltipText), TooltipText);
            info.AddValue(nameof(DetailedExplanation), DetailedExplanation);
            info.AddValue(nameof(DisplayPreferOtherOptionBalloon), DisplayPreferOtherOptionBalloon);
        }

        /// <summary>
        /// Identity comes first, so two nulls are equal; a null left side with a non-null right
        /// side gives false, and otherwise the five-field Equals decides.
        /// </summary>
        public static bool operator ==(IssueInfoViewModel x, IssueInfoViewModel y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(IssueInfoViewModel x, IssueInfoViewModel y) =>
            !(x == y);

        /// <summary>
        /// Null ranks lowest in every operator. A null x is never greater than y, and it is less
        /// than y only when y is non-null. Otherwise CompareTo decides.
        /// </summary>
        public static bool operator >(IssueInfoViewModel x, IssueInfoViewModel y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        public static bool operator <(IssueInfoViewModel x, IssueInfoViewModel y) =>
            !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        public static bool operator >=(IssueInfoViewModel x, IssueInfoViewModel y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        public static bool operator <=(IssueInfoViewModel x, IssueInfoViewModel y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Returns false at the first field that differs. Two issues with identical texts, options
        /// and explanations but different balloon flags are therefore not equal.
        /// </summary>
        public bool Equals(IssueInfoViewModel other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<string>).Equals(CheckName, other.CheckName)) return false;
            if (!default(EqDefault<string>).Equals(DescriptionOfIssue, other.DescriptionOfIssue)) return false;
            if (!default(EqDefault<Option<string>>).Equals(TooltipText, other.TooltipText)) return false;
            if (!default(EqDefault<Option<DetailedExplanationViewModel>>).Equals(DetailedExplanation, other.DetailedExplanation)) return false;
            if (!default(EqDefault<bool>).Equals(DisplayPreferOtherOptionBalloon, other.DisplayPreferOtherOptionBalloon)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is IssueInfoViewModel other && Equals(other);

        /// <summary>
        /// Null and objects of other types sort below any instance.
        /// </summary>
        public int CompareTo(object obj) =>
            obj is IssueInfoViewModel other ? CompareTo(other) : 1;

        /// <summary>
        /// Orders by CheckName, then DescriptionOfIssue, TooltipText, DetailedExplanation and
        /// finally the balloon flag; a later field matters only when all earlier ones tie. Example:
        /// two issues with CheckName "Spelling" and equal descriptions are ordered by their tooltip
        /// options.
        /// </summary>
        public int CompareTo(IssueInfoViewModel other)
        {
            if (isnull(other)) return 1;
            var result = default(OrdDefault<string>).Compare(CheckName, other.CheckName);
            if (result != 0) return result;
            result = default(OrdDefault<string>).Compare(DescriptionOfIssue, other.DescriptionOfIssue);
            if (result != 0) return result;
            result = default(OrdDefault<Option<string>>).Compare(TooltipText, other.TooltipText);
            if (result != 0) return result;
            result = default(OrdDefault<Option<DetailedExplanationViewModel>>).Compare(DetailedExplanation, other.DetailedExplanation);
            if (result != 0) return result;
            result = default(OrdDefault<bool>).Compare(DisplayPreferOtherOptionBalloon, other.DisplayPreferOtherOptionBalloon);
            if (result != 0) return result;
            return 0;
        }

        /// <summary>
        /// Uses the same seed-and-multiply scheme as DetailedExplanationViewModel over all five
        /// fields, so equal issues hash alike. The explanation contributes through the hash of its
        /// Option. Unchecked arithmetic lets the product wrap around.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = -2128831035;
                hash = (default(HashableDefault<string>).GetHashCode(CheckName) ^ hash) * 16777619;
                hash = (default(HashableDefault<string>).GetHashCode(DescriptionOfIssue) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<string>>).GetHashCode(TooltipText) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<DetailedExplanationViewModel>>).GetHashCode(DetailedExplanation) ^ hash) * 16777619;
                hash = (default(HashableDefault<bool>).GetHashCode(DisplayPreferOtherOptionBalloon) ^ hash) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// String fields are appended after a resource label. The Option and bool fields are
        /// inserted with string.Format into a resource format string. Each field can instead
        /// receive a null marker, and a shared separator and a closing parenthesis frame the
        /// result.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder(ResourceStrings.GetString(-1288935376));
            sb.Append(isnull(CheckName) ? ResourceStrings.GetString(-1288935396) : ResourceStrings.GetString(-1288935414) + CheckName);
            sb.Append(ResourceStrings.GetString(-1288933920));
            sb.Append(isnull(DescriptionOfIssue) ? ResourceStrings.GetString(-1288935345) : ResourceStrings.GetString(-1288935308) + DescriptionOfIssue);
            sb.Append(ResourceStrings.GetString(-1288933920));
            sb.Append(isnull(TooltipText) ? ResourceStrings.GetString(-1288935033) : string.Format(ResourceStrings.GetString(-1288934992), TooltipText));
            sb.Append(ResourceStrings.GetString(-1288933920));
            sb.Append(isnull(DetailedExplanation) ? ResourceStrings.GetString(-1288934976) : string.Format(ResourceStrings.GetString(-1288934943), DetailedExplanation));
            sb.Append(ResourceStrings.GetString(-1288933920));
            sb.Append(isnull(DisplayPreferOtherOptionBalloon) ? ResourceStrings.GetString(-1288935155) : string.Format(ResourceStrings.GetString(-1288935134), DisplayPreferOtherOptionBalloon));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// The Option and bool parameters are nullable, so leaving one out keeps the current value
        /// while an explicit None or false is applied. Example: issue.With(TooltipText:
        /// Option&lt;string&gt;.None) clears the tooltip, and With(DisplayPreferOtherOptionBalloon:
        /// false) turns the flag off. The string parameters still treat null as keep.
        /// </summary>
        public IssueInfoViewModel With(string CheckName = null, string DescriptionOfIssue = null, Option<string>? TooltipText = null, Option<DetailedExplanationViewModel>? DetailedExplanation = null, bool? DisplayPreferOtherOptionBalloon = null) =>
            new IssueInfoViewModel(
                CheckName ?? this.CheckName,
                DescriptionOfIssue ?? this.DescriptionOfIssue,
                TooltipText ?? this.TooltipText,
                DetailedExplanation ?? this.DetailedExplanation,
                DisplayPreferOtherOptionBalloon ?? this.DisplayPreferOtherOptionBalloon
            );

        public static Lens<IssueInfoViewModel, string> checkName => Lenses.CheckNameLens;

        public static Lens<IssueInfoViewModel, string> descriptionOfIssue => Lenses.DescriptionOfIssueLens;

        public static Lens<IssueInfoViewModel, Option<string>> tooltipText => Lenses.TooltipTextLens;

        public static Lens<IssueInfoViewModel, Option<DetailedExplanationViewModel>> detailedExplanation => Lenses.DetailedExplanationLens;

        public static Lens<IssueInfoViewModel, bool> displayPreferOtherOptionBalloon => Lenses.DisplayPreferOtherOptionBalloonLens;

        /// <summary>
        /// Setters go through With. A lens value of None or false converts to a non-null nullable
        /// argument and is applied, while a null string given to a string lens leaves that field
        /// unchanged.
        /// </summary>
        private static class Lenses
        {
            public static readonly Lens<IssueInfoViewModel, string> CheckNameLens =
                Lens<IssueInfoViewModel, string>.New(p => p.CheckName, x => p => p.With(CheckName: x));

            public static readonly Lens<IssueInfoViewModel, string> DescriptionOfIssueLens =
                Lens<IssueInfoViewModel, string>.New(p => p.DescriptionOfIssue, x => p => p.With(DescriptionOfIssue: x));

            public static readonly Lens<IssueInfoViewModel, Option<string>> TooltipTextLens =
                Lens<IssueInfoViewModel, Option<string>>.New(p => p.TooltipText, x => p => p.With(TooltipText: x));

            public static readonly Lens<IssueInfoViewModel, Option<DetailedExplanationViewModel>> DetailedExplanationLens =
                Lens<IssueInfoViewModel, Option<DetailedExplanationViewModel>>.New(p => p.DetailedExplanation, x => p => p.With(DetailedExplanation: x));

            public static readonly Lens<IssueInfoViewModel, bool> DisplayPreferOtherOptionBalloonLens =
                Lens<IssueInfoViewModel, bool>.New(p => p.DisplayPreferOtherOptionBalloon, x => p => p.With(DisplayPreferOtherOptionBalloon: x));
        }
    }
}
