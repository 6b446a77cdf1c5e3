/*
 * Holds an immutable set of values: a dropdown list of check and answer pairs, an optional
 * selected pair, find and replace text, two button-enabled flags and a list of rules. Nothing
 * changes after construction, so callers get a new instance through With or through the static
 * lenses, and each lens reads one property and rebuilds the whole object through With. Equality,
 * ordering and hashing all walk the same seven properties in declaration order, using
 * LanguageExt's default Eq, Ord and Hashable instances. Serialization writes each property under
 * its own name, and the private constructor reads the values back by those same names.
 */
#nullable enable

namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using TorvoTor.PerfectIt.DataTypes.Checks;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed partial class WildcardViewModel : IEquatable<WildcardViewModel>, IComparable<WildcardViewModel>, IComparable
    {
        #region Constructors

        /// <summary>
        /// Stores every argument exactly as given, with no validation or copying, so a null string
        /// or an unexpected list passes straight through. Any new property must be added here and
        /// also to New, With, the lenses, equality, comparison, hashing, ToString and both
        /// serialization members, or those paths will silently drop it.
        /// </summary>
        public WildcardViewModel(
            Lst<(CheckId checkId, object? answer)> ChecksDropdownList,
            Option<(CheckId checkId, object? answer)> ChecksSelectedItem,
            string FindText,
            string ReplaceText,
            bool IsAddButtonEnabled,
            bool IsDeleteButtonEnabled,
            Lst<StyleChoiceItemModel> Rules)
        {
            this.ChecksDropdownList = ChecksDropdownList;
            this.ChecksSelectedItem = ChecksSelectedItem;
            this.FindText = FindText;
            this.ReplaceText = ReplaceText;
            this.IsAddButtonEnabled = IsAddButtonEnabled;
            this.IsDeleteButtonEnabled = IsDeleteButtonEnabled;
            this.Rules = Rules;
        }

        /// <summary>
        /// Rebuilds an instance from the names written by GetObjectData and chains into the public
        /// constructor. SerializationInfo throws if a name is absent, so renaming a property breaks
        /// data serialized under the old name. The null-forgiving casts only quiet the compiler,
        /// and a stored null still reaches the constructor.
        /// </summary>
        private WildcardViewModel(SerializationInfo info, StreamingContext context) : this(
            (Lst<(CheckId, object?)>)info.GetValue(nameof(ChecksDropdownList), typeof(Lst<(CheckId, object?)>))!,
            (Option<(CheckId, object?)>)info.GetValue(nameof(ChecksSelectedItem), typeof(Option<(CheckId, object?)>))!,
            (string)info.GetValue(nameof(FindText), typeof(string))!,
            (string)info.GetValue(nameof(ReplaceText), typeof(string))!,
            info.GetBoolean(nameof(IsAddButtonEnabled)),
            info.GetBoolean(nameof(IsDeleteButtonEnabled)),
            (Lst<StyleChoiceItemModel>)info.GetValue(nameof(Rules), typeof(Lst<StyleChoiceItemModel>))!)
        {
            // No code required.
        }
        #endregion

        #region Public Properties

        public Lst<(CheckId checkId, object? answer)> ChecksDropdownList { get; }

        public Option<(CheckId checkId, object? answer)> ChecksSelectedItem { get; }

        public string FindText { get; }

        public string ReplaceText { get; }

        public bool IsAddButtonEnabled { get; }

        public bool IsDeleteButtonEnabled { get; }

        public Lst<StyleChoiceItemModel> Rules { get; }

        /// <summary>
        /// Each read calls New and builds a fresh instance, so two reads are different references.
        /// They are still equal under == and Equals because comparison is by value.
        /// </summary>
        public static WildcardViewModel Empty => New(
            Lst<(CheckId checkId, object?)>.Empty,
            None,
            string.Empty,
            string.Empty,
            false,
            false,
            Lst<StyleChoiceItemModel>.Empty);

        /// <summary>
        /// Each of these public accessors returns the single cached lens from the nested Lenses
        /// class, so repeated calls hand back the same lens object.
        /// </summary>
        public static Lens<WildcardViewModel, Lst<(CheckId checkId, object? answer)>> checksDropdownList => Lenses.ChecksDropdownList;

        public static Lens<WildcardViewModel, Option<(CheckId checkId, object? answer)>> checksSelectedItem => Lenses.ChecksSelectedItem;

        public static Lens<WildcardViewModel, string> findText => Lenses.FindText;

        public static Lens<WildcardViewModel, string> replaceText => Lenses.ReplaceText;

        public static Lens<WildcardViewModel, bool> isAddButtonEnabled => Lenses.IsAddButtonEnabled;

        public static Lens<WildcardViewModel, bool> isDeleteButtonEnabled => Lenses.IsDeleteButtonEnabled;

        public static Lens<WildcardViewModel, Lst<StyleChoiceItemModel>> rules => Lenses.Rules;
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Forwards to the constructor unchanged. It exists so callers can build instances as a
        /// static function, as Empty does.
        /// </summary>
        public static WildcardViewModel New(
            Lst<(CheckId checkId, object? answer)> ChecksDropdownList,
            Option<(CheckId checkId, object? answer)> ChecksSelectedItem,
            string FindText,
            string ReplaceText,
            bool IsAddButtonEnabled,
            bool IsDeleteButtonEnabled,
            Lst<StyleChoiceItemModel> Rules) =>
            new(
                ChecksDropdownList,
                ChecksSelectedItem,
                FindText,
                ReplaceText,
                IsAddButtonEnabled,
                IsDeleteButtonEnabled,
                Rules);

        /// <summary>
        /// When x and y are the same reference, including both null, the result is true. Otherwise
        /// a null x gives false, and a non-null x defers to Equals, which returns false for a null
        /// y, so null equals only null.
        /// </summary>
        public static bool operator ==(WildcardViewModel? x, WildcardViewModel? y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x is not null && x.Equals(y);
        }

        public static bool operator !=(WildcardViewModel? x, WildcardViewModel? y) => !(x == y);

        /// <summary>
        /// Null sorts below every instance: a null x is never greater. A null y makes CompareTo
        /// return 1, so any instance is greater than null.
        /// </summary>
        public static bool operator >(WildcardViewModel? x, WildcardViewModel? y)
        {
            if (ReferenceEquals(x, y) || x is null)
            {
                return false;
            }

            return x.CompareTo(y) > 0;
        }

        /// <summary>
        /// When x is null and y is not, x is less, because the same-reference check has already
        /// handled the case where both are null. A non-null x against a null y gives CompareTo 1,
        /// so the result is false.
        /// </summary>
        public static bool operator <(WildcardViewModel? x, WildcardViewModel? y)
        {
            if (ReferenceEquals(x, y))
            {
                return false;
            }

            if (x is null)
            {
                return true;
            }

            return x.CompareTo(y) < 0;
        }

        /// <summary>
        /// Two nulls, or two identical references, count as equal and return true. A null x against
        /// a non-null y returns false, which keeps null at the bottom of the order.
        /// </summary>
        public static bool operator >=(WildcardViewModel? x, WildcardViewModel? y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x is null)
            {
                return false;
            }

            return x.CompareTo(y) >= 0;
        }

        /// <summary>
        /// A null x is always less than or equal to y, whether y is null or not, which matches the
        /// ordering used by the other operators.
        /// </summary>
        public static bool operator <=(WildcardViewModel? x, WildcardViewModel? y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x is null)
            {
                return true;
            }

            return x.CompareTo(y) <= 0;
        }

        /// <summary>
        /// Writes all seven properties under their nameof keys. These keys must stay in step with
        /// the reads in the private constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(ChecksDropdownList), ChecksDropdownList);
            info.AddValue(nameof(ChecksSelectedItem), ChecksSelectedItem);
            info.AddValue(nameof(FindText), FindText);
            info.AddValue(nameof(ReplaceText), ReplaceText);
            info.AddValue(nameof(IsAddButtonEnabled), IsAddButtonEnabled);
            info.AddValue(nameof(IsDeleteButtonEnabled), IsDeleteButtonEnabled);
            info.AddValue(nameof(Rules), Rules);
        }

        /// <summary>
        /// Compares the properties in the same order as CompareTo and GetHashCode and stops at the
        /// first mismatch. The two lists are compared through LanguageExt's default equality, which
        /// compares element by element rather than by reference.
        /// </summary>
        public bool Equals(WildcardViewModel? other)
        {
            if (other is null)
            {
                return false;
            }

            return default(EqDefault<Lst<(CheckId checkId, object? answer)>>).Equals(ChecksDropdownList, other.ChecksDropdownList)
                && default(EqDefault<Option<(CheckId checkId, object? answer)>>).Equals(ChecksSelectedItem, other.ChecksSelectedItem)
                && default(EqDefault<string>).Equals(FindText, other.FindText)
                && default(EqDefault<string>).Equals(ReplaceText, other.ReplaceText)
                && default(EqDefault<bool>).Equals(IsAddButtonEnabled, other.IsAddButtonEnabled)
                && default(EqDefault<bool>).Equals(IsDeleteButtonEnabled, other.IsDeleteButtonEnabled)
                && default(EqDefault<Lst<StyleChoiceItemModel>>).Equals(Rules, other.Rules);
        }

        /// <summary>
        /// Any object that is not a WildcardViewModel, including null, is unequal.
        /// </summary>
        public override bool Equals(object? obj) => obj is WildcardViewModel other && Equals(other);

        /// <summary>
        /// A null or non-WildcardViewModel argument returns 1, so this instance sorts after it.
        /// </summary>
        public int CompareTo(object? obj) => obj is WildcardViewModel other ? CompareTo(other) : 1;

        /// <summary>
        /// Ordering is lexicographic over the properties in declaration order. For example, two
        /// instances with equal lists and selections but FindText "a" and "b" are decided at the
        /// FindText step, and the later fields are never examined.
        /// </summary>
        public int CompareTo(WildcardViewModel? other)
        {
            if (other is null)
            {
                return 1;
            }

            int result = default(OrdDefault<Lst<(CheckId checkId, object? answer)>>).Compare(ChecksDropdownList, other.ChecksDropdownList);
            if (result != 0)
            {
                return result;
            }

            result = default(OrdDefault<Option<(CheckId checkId, object? answer)>>).Compare(ChecksSelectedItem, other.ChecksSelectedItem);
            if (result != 0)
            {
                return result;
            }

            result = default(OrdDefault<string>).Compare(FindText, other.FindText);
            if (result != 0)
            {
                return result;
            }

            result = default(OrdDefault<string>).Compare(ReplaceText, other.ReplaceText);
            if (result != 0)
            {
                return result;
            }

            result = default(OrdDefault<bool>).Compare(IsAddButtonEnabled, other.IsAddButtonEnabled);
            if (result != 0)
            {
                return result;
            }

            result = default(OrdDefault<bool>).Compare(IsDeleteButtonEnabled, other.IsDeleteButtonEnabled);
            if (result != 0)
            {
                return result;
            }

            return default(OrdDefault<Lst<StyleChoiceItemModel>>).Compare(Rules, other.Rules);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Starts from a fixed seed. For each property in turn, the running hash is XORed
                // with that property's hash and then multiplied by 16777619. Because the multiply
                // comes after each XOR, the field order matters: swapping the FindText and
                // ReplaceText values usually changes the result. The unchecked block lets the
                // multiplication wrap on overflow instead of throwing.
                int hash = -2128831035;
                hash = (default(HashableDefault<Lst<(CheckId checkId, object? answer)>>).GetHashCode(ChecksDropdownList) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<(CheckId checkId, object? answer)>>).GetHashCode(ChecksSelectedItem) ^ hash) * 16777619;
                hash = (default(HashableDefault<string>).GetHashCode(FindText) ^ hash) * 16777619;
                hash = (default(HashableDefault<string>).GetHashCode(ReplaceText) ^ hash) * 16777619;
                hash = (default(HashableDefault<bool>).GetHashCode(IsAddButtonEnabled) ^ hash) * 16777619;
                hash = (default(HashableDefault<bool>).GetHashCode(IsDeleteButtonEnabled) ^ hash) * 16777619;
                hash = (default(HashableDefault<Lst<StyleChoiceItemModel>>).GetHashCode(Rules) ^ hash) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// Produces the type name followed by each property as "Name: value" in declaration order.
        /// Lists and options use their own ToString.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder(nameof(WildcardViewModel) + "(");
            builder.Append($"{nameof(ChecksDropdownList)}: {ChecksDropdownList}");
            builder.Append(", ");
            builder.Append($"{nameof(ChecksSelectedItem)}: {ChecksSelectedItem}");
            builder.Append(", ");
            // Strings are checked for null so that a null prints as "[null]". An empty FindText,
            // as in Empty, prints as "FindText: " with nothing after it.
            builder.Append(isnull(FindText) ? $"{nameof(FindText)}: [null]" : $"{nameof(FindText)}: " + FindText);
            builder.Append(", ");
            builder.Append(isnull(ReplaceText) ? $"{nameof(ReplaceText)}: [null]" : $"{nameof(ReplaceText)}: " + ReplaceText);
            builder.Append(", ");
            builder.Append($"{nameof(IsAddButtonEnabled)}: {IsAddButtonEnabled}");
            builder.Append(", ");
            builder.Append($"{nameof(IsDeleteButtonEnabled)}: {IsDeleteButtonEnabled}");
            builder.Append(", ");
            builder.Append($"{nameof(Rules)}: {Rules}");
            builder.Append(')');
            return builder.ToString();
        }

        /// <summary>
        /// Each argument left at null keeps the current value, so With() returns an equal copy.
        /// Because null means "keep", this method cannot set FindText or ReplaceText to null. An
        /// explicit None for ChecksSelectedItem is not null, so it does clear the selection.
        /// </summary>
        public WildcardViewModel With(
            Lst<(CheckId checkId, object? answer)>? ChecksDropdownList = null,
            Option<(CheckId checkId, object? answer)>? ChecksSelectedItem = null,
            string? FindText = null,
            string? ReplaceText = null,
            bool? IsAddButtonEnabled = null,
            bool? IsDeleteButtonEnabled = null,
            Lst<StyleChoiceItemModel>? Rules = null) =>
            new(
                ChecksDropdownList ?? this.ChecksDropdownList,
                ChecksSelectedItem ?? this.ChecksSelectedItem,
                FindText ?? this.FindText,
                ReplaceText ?? this.ReplaceText,
                IsAddButtonEnabled ?? this.IsAddButtonEnabled,
                IsDeleteButtonEnabled ?? this.IsDeleteButtonEnabled,
                Rules ?? this.Rules);
        #endregion

        #region Lenses

        /// <summary>
        /// Built once as static readonly fields and shared through the public lowercase properties.
        /// Each setter takes a value, then a model, and returns a new model, leaving the original
        /// untouched.
        /// </summary>
        private static class Lenses
        {
            /// <summary>
            /// The getter reads the property, and the setter passes the new value to With under the
            /// same argument name. The other six lenses below repeat this pattern, one per
            /// property.
            /// </summary>
            public static readonly Lens<WildcardViewModel, Lst<(CheckId checkId, object? answer)>> ChecksDropdownList =
                Lens<WildcardViewModel, Lst<(CheckId checkId, object? answer)>>.New(
                    model => model.ChecksDropdownList,
                    value => model => model.With(ChecksDropdownList: value));

            public static readonly Lens<WildcardViewModel, Option<(CheckId checkId, object? answer)>> ChecksSelectedItem =
                Lens<WildcardViewModel, Option<(CheckId checkId, object? answer)>>.New(
                    model => model.ChecksSelectedItem,
                    value => model => model.With(ChecksSelectedItem: value));

            public static readonly Lens<WildcardViewModel, string> FindText =
                Lens<WildcardViewModel, string>.New(
                    model => model.FindText,
                    value => model => model.With(FindText: value));

            public static readonly Lens<WildcardViewModel, string> ReplaceText =
                Lens<WildcardViewModel, string>.New(
                    model => model.ReplaceText,
                    value => model => model.With(ReplaceText: value));

            public static readonly Lens<WildcardViewModel, bool> IsAddButtonEnabled =
                Lens<WildcardViewModel, bool>.New(
                    model => model.IsAddButtonEnabled,
                    value => model => model.With(IsAddButtonEnabled: value));

            public static readonly Lens<WildcardViewModel, bool> IsDeleteButtonEnabled =
                Lens<WildcardViewModel, bool>.New(
                    model => model.IsDeleteButtonEnabled,
                    value => model => model.With(IsDeleteButtonEnabled: value));

            public static readonly Lens<WildcardViewModel, Lst<StyleChoiceItemModel>> Rules =
                Lens<WildcardViewModel, Lst<StyleChoiceItemModel>>.New(
                    model => model.Rules,
                    value => model => model.With(Rules: value));
        }
        #endregion
    }
}
