/*
 * Holds the state of an always-find editor control as an immutable record of ten values: the
 * checks offered in a drop-down and the optional selected one, the find and replace texts with
 * their enabled flags, a pair of case-sensitivity flags, the add and delete button flags, and a
 * list of rules. Nothing is changed in place. With builds a copy with chosen fields replaced, and
 * each static lens pairs a property getter with a setter that calls With. Equality, ordering,
 * hashing and ToString walk the ten fields in the same declared order, and the serialization
 * constructor reads back the names GetObjectData writes.
 */
#pragma warning disable CS0612, CS1591
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Checks;
using static TorvoTor.PerfectIt.StyleSheetEditor.ViewModels.AlwaysFindViewModel;
namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    /// <summary>
    /// ViewModel of user controls that is able to produce a record to pass off to the parent control.
    /// </summary>
    [Serializable]
    public sealed partial class AlwaysFindViewModel : IEquatable<AlwaysFindViewModel>, IComparable<AlwaysFindViewModel>, IComparable
    {
        /// <summary>
        /// Constructor - used to set the default values for the controls.
        /// </summary>
        public AlwaysFindViewModel(
            Lst<(CheckId checkId, object value)> ChecksDropdownList, 
            Option<(CheckId checkId, object value)> ChecksSelectedItem,
            string FindText, 
            bool IsFindTextEnabled,
            string ReplaceText,
            bool IsReplaceTextEnabled,
            (bool sourceText, bool targetText) CaseSensitive,
            bool IsAddButtonEnabled, 
            bool IsDeleteButtonEnabled,
            Lst<StyleChoiceItemModel> Rules
            )
        {
            // Values are stored exactly as passed, with no null or range checks, so a null
            // FindText or an empty ChecksDropdownList is kept as is. The properties have no
            // setters, so this constructor and the serialization constructor are the only places
            // they are assigned. Every change goes through New or With, which call here.
            this.ChecksDropdownList = ChecksDropdownList;
            // ChecksSelectedItem is an Option, so having no selection is None. In that case the
            // Type property yields an empty string instead of the selected check's drop-down text.
            this.ChecksSelectedItem = ChecksSelectedItem;
            this.FindText = FindText;
            this.IsFindTextEnabled = IsFindTextEnabled;
            this.ReplaceText = ReplaceText;
            this.IsReplaceTextEnabled = IsReplaceTextEnabled;
            // The tuple keeps two separate flags, sourceText and targetText, and Empty starts both
            // at false.
            this.CaseSensitive = CaseSensitive;
            this.IsAddButtonEnabled = IsAddButtonEnabled;
            this.IsDeleteButtonEnabled = IsDeleteButtonEnabled;
            // The rules list is held as the Lst it arrives as. A changed list is set by building a
            // new model through With or the rules lens.
            this.Rules = Rules;
        }
        /// <summary>
        /// ChecksDropdownList accessor
        /// </summary>
        public Lst<(CheckId checkId, object value)> ChecksDropdownList { get; }
        /// <summary>
        /// ChecksSelectedItem accessor
        /// </summary>
        public Option<(CheckId checkId, object value)> ChecksSelectedItem { get; }
        /// <summary>
        /// The selected check as the checks drop-down shows it; empty when none is selected
        /// </summary>
        public string Type => ChecksSelectedItem.Match(x => Helpers.CustomComboBoxItemExtensions.ToCustomComboBoxItem(x).Text, () => string.Empty);
        /// <summary>
        /// FindText accessor
        /// </summary>
        public string FindText { get; }
        /// <summary>
        /// IsFindTextEnabled accessor
        /// </summary>
        public bool IsFindTextEnabled { get; }
        /// <summary>
        /// ReplaceText accessor
        /// </summary>
        public string ReplaceText { get; }
        /// <summary>
        /// IsReplaceTextEnabled accessor
        /// </summary>
        public bool IsReplaceTextEnabled { get; }
        /// <summary>
        /// CaseSensitive accessor
        /// </summary>
        public (bool sourceText, bool targetText) CaseSensitive { get; }
        /// <summary>
        /// IsAddButtonEnabled accessor
        /// </summary>
        public bool IsAddButtonEnabled { get; }
        /// <summary>
        /// IsDeleteButtonEnabled accessor
        /// </summary>
        public bool IsDeleteButtonEnabled { get; }
        /// <summary>
        /// Rules accessor
        /// </summary>
        public Lst<StyleChoiceItemModel> Rules { get; }
    }
    /// <summary>
    /// Adds Empty static property and New constructor function.
    /// </summary>
    public sealed partial class AlwaysFindViewModel
    {
        /// <summary>
        /// An empty instance of AlwaysFindViewModel
        /// </summary>
        public static AlwaysFindViewModel Empty { get { return AlwaysFindViewModel.New(Lst<(CheckId checkId, object value)>.Empty, None, string.Empty, true, string.Empty, true, ValueTuple.Create(false, false), false, false, Lst<StyleChoiceItemModel>.Empty); } }

        /// <summary>
        /// Static constructor function
        /// </summary>
        public static AlwaysFindViewModel New(
            Lst<(CheckId checkId, object value)> ChecksDropdownList,
            Option<(CheckId checkId, object value)> ChecksSelectedItem,
            string FindText,
            bool IsFindTextEnabled,
            string ReplaceText,
            bool IsReplaceTextEnabled,
            (bool sourceText, bool targetText) CaseSensitive,
            bool IsAddButtonEnabled,
            bool IsDeleteButtonEnabled,
            Lst<StyleChoiceItemModel> Rules)
            =>
            new AlwaysFindViewModel(
                ChecksDropdownList,
                ChecksSelectedItem,
                FindText,
                IsFindTextEnabled,
                ReplaceText,
                IsReplaceTextEnabled,
                CaseSensitive,
                IsAddButtonEnabled,
                IsDeleteButtonEnabled,
                Rules
                );
    }
    /// <summary>
    /// With Lenses
    /// </summary>
    public sealed partial class AlwaysFindViewModel
    {
        /// <summary>
        /// ChecksDropdownList accessor
        /// </summary>
        public static Lens<AlwaysFindViewModel, Lst<(CheckId checkId, object value)>> checksDropdownList { get { return mtChecksDropdownList.Value; } }
        /// <summary>
        /// Each nested class keeps its lens in a static readonly field. The lens is built once,
        /// when the class is first used, and the public static property then returns that same
        /// instance on every call.
        /// </summary>
        static class mtChecksDropdownList
        {
            /// <summary>
            /// The getter reads ChecksDropdownList. The setter is curried: it takes the new list x
            /// and returns a function from a model m to m.With(ChecksDropdownList: x), leaving m as
            /// it was. Any list passed in, an empty one included, replaces the old one, because
            /// With keeps the current value only when its argument is null.
            /// </summary>
            internal static readonly Lens<AlwaysFindViewModel, Lst<(CheckId checkId, object value)>> Value = Lens<AlwaysFindViewModel, Lst<(CheckId checkId, object value)>>.New(m => m.ChecksDropdownList, x => m => m.With(ChecksDropdownList: x));
        }
        /// <summary>
        /// ChecksSelectedItem accessor
        /// </summary>
        public static Lens<AlwaysFindViewModel, Option<(CheckId checkId, object value)>> checksSelectedItem { get { return mtChecksSelectedItem.Value; } }
        static class mtChecksSelectedItem
        {
            /// <summary>
            /// Setting None through this lens clears the selection. None reaches With as a present
            /// value, not as null, so it is not taken for an omitted argument.
            /// </summary>
            internal static readonly Lens<AlwaysFindViewModel, Option<(CheckId checkId, object value)>> Value = Lens<AlwaysFindViewModel, Option<(CheckId checkId, object value)>>.New(m => m.ChecksSelectedItem, x => m => m.With(ChecksSelectedItem: x));
        }
        /// <summary>
        /// FindText accessor
        /// </summary>
        public static Lens<AlwaysFindViewModel, string> findText { get { return mtFindText.Value; } }
        static class mtFindText
        {
            /// <summary>
            /// With keeps the current FindText when its argument is null. Setting null through this
            /// lens therefore returns a copy whose FindText is unchanged, while setting an empty
            /// string does clear it. For example, a model with FindText "colour" set to null still
            /// reads "colour".
            /// </summary>
            internal static readonly Lens<AlwaysFindViewModel, string> Value = Lens<AlwaysFindViewModel, string>.New(m => m.FindText, x => m => m.With(FindText: x));
        }
        /// <summary>
        /// IsFindTextEnabled accessor
        /// </summary>
        public static Lens<AlwaysFindViewModel, bool> isFindTextEnabled { get { return mtIsFindTextEnabled.Value; } }
        static class mtIsFindTextEnabled
        {
            /// <summary>
            /// The flag reaches With as a bool? that has a value, so setting false turns the field
            /// off instead of being treated as an omitted argument.
            /// </summary>
            internal static readonly Lens<AlwaysFindViewModel, bool> Value = Lens<AlwaysFindViewModel, bool>.New(m => m.IsFindTextEnabled, x => m => m.With(IsFindTextEnabled: x));
        }
        /// <summary>
        /// ReplaceText accessor
        /// </summary>
        public static Lens<AlwaysFindViewModel, string> replaceText { get { return mtReplaceText.Value; } }
        static class mtReplaceText
        {
            /// <summary>
            /// The same null rule as FindText applies: setting null leaves ReplaceText as it was,
            /// while an empty string replaces it.
            /// </summary>
            internal static readonly Lens<AlwaysFindViewModel, string> Value = Lens<AlwaysFindViewModel, string>.New(m => m.ReplaceText, x => m => m.With(ReplaceText: x));
        }
        /// <summary>
        /// IsReplaceTextEnabled accessor
        /// </summary>
        public static Lens<AlwaysFindViewModel, bool> isReplaceTextEnabled { get { return mtIsReplaceTextEnabled.Value; } }
        static class mtIsReplaceTextEnabled
        {
            /// <summary>
            /// Both true and false are applied, since With falls back to the current value only
            /// when its bool? argument has no value.
            /// </summary>
            internal static readonly Lens<AlwaysFindViewModel, bool> Value = Lens<AlwaysFindViewModel, bool>.New(m => m.IsReplaceTextEnabled, x => m => m.With(IsReplaceTextEnabled: x));
        }
        /// <summary>
        /// CaseSensitive accessor
        /// </summary>
        public static Lens<AlwaysFindViewModel, (bool sourceText, bool targetText)> caseSensitive { get { return mtCaseSensitive.Value; } }
        static class mtCaseSensitive
        {
            /// <summary>
            /// The lens gets and sets both case flags together as one tuple. To change only
            /// targetText, read the pair, build a new tuple that keeps sourceText, and set that.
            /// </summary>
            internal static readonly Lens<AlwaysFindViewModel, (bool sourceText, bool targetText)> Value = Lens<AlwaysFindViewModel, (bool sourceText, bool targetText)>.New(m => m.CaseSensitive, x => m => m.With(CaseSensitive: x));
        }
        /// <summary>
        /// IsAddButtonEnabled accessor
        /// </summary>
        public static Lens<AlwaysFindViewModel, bool> isAddButtonEnabled { get { return mtIsAddButtonEnabled.Value; } }
        static class mtIsAddButtonEnabled
        {
            /// <summary>
            /// As with the other flag lenses, false is applied here and is not treated as missing.
            /// </summary>
            internal static readonly Lens<AlwaysFindViewModel, bool> Value = Lens<AlwaysFindViewModel, bool>.New(m => m.IsAddButtonEnabled, x => m => m.With(IsAddButtonEnabled: x));
        }
        /// <summary>
        /// IsDeleteButtonEnabled accessor
        /// </summary>
        public static Lens<AlwaysFindViewModel, bool> isDeleteButtonEnabled { get { return mtIsDeleteButtonEnabled.Value; } }
        static class mtIsDeleteButtonEnabled
        {
            /// <summary>
            /// Setting the delete flag builds a new model. The add flag and every other field are
            /// copied from the model given.
            /// </summary>
            internal static readonly Lens<AlwaysFindViewModel, bool> Value = Lens<AlwaysFindViewModel, bool>.New(m => m.IsDeleteButtonEnabled, x => m => m.With(IsDeleteButtonEnabled: x));
        }
        /// <summary>
        /// Rules accessor
        /// </summary>
        public static Lens<AlwaysFindViewModel, Lst<StyleChoiceItemModel>> rules { get { return mtRules.Value; } }
        static class mtRules
        {
            /// <summary>
            /// The rules lens replaces the whole list at once. To add one rule, read the list, add
            /// to the Lst, which returns a new list, and set the result.
            /// </summary>
            internal static readonly Lens<AlwaysFindViewModel, Lst<StyleChoiceItemModel>> Value = Lens<AlwaysFindViewModel, Lst<StyleChoiceItemModel>>.New(m => m.Rules, x => m => m.With(Rules: x));
        }
    }
    /// <summary>
    /// Equality and `With`
    /// </summary>
    public sealed partial class AlwaysFindViewModel
    {
        /// <summary>
        /// Serialisation constructor
        /// </summary>
        /// <param name="info">Serialisation state</param>
        /// <param name="context">Serialisation context</param>
        private AlwaysFindViewModel(SerializationInfo info, StreamingContext context)
        {
            // Each field is read back under the key nameof gives for its property, matching the
            // keys GetObjectData writes. SerializationInfo.GetValue throws a
            // SerializationException when a key is absent, so renaming a property stops data
            // written under the old name from loading.
            ChecksDropdownList = (Lst<(CheckId checkId, object value)>)info.GetValue(nameof(ChecksDropdownList), typeof(Lst<(CheckId checkId, object value)>));
            ChecksSelectedItem = (Option<(CheckId checkId, object value)>)info.GetValue(nameof(ChecksSelectedItem), typeof(Option<(CheckId checkId, object value)>));
            FindText = (string)info.GetValue(nameof(FindText), typeof(string));
            IsFindTextEnabled = (bool)info.GetValue(nameof(IsFindTextEnabled), typeof(bool));
            ReplaceText = (string)info.GetValue(nameof(ReplaceText), typeof(string));
            IsReplaceTextEnabled = (bool)info.GetValue(nameof(IsReplaceTextEnabled), typeof(bool));
            // The tuple is read as a plain ValueTuple of two bools. Its element names exist only
            // at compile time, so only the order of the two flags carries their meaning.
            CaseSensitive = ((bool sourceText, bool targetText))info.GetValue(
                nameof(CaseSensitive),
                typeof((bool sourceText, bool targetText))
                );
            IsAddButtonEnabled = (bool)info.GetValue(nameof(IsAddButtonEnabled), typeof(bool));
            IsDeleteButtonEnabled = (bool)info.GetValue(nameof(IsDeleteButtonEnabled), typeof(bool));
            // Rules is read last, but the order of reads does not matter because values are looked
            // up by name.
            Rules = (Lst<StyleChoiceItemModel>)info.GetValue(nameof(Rules), typeof(Lst<StyleChoiceItemModel>));
        }
        /// <summary>
        /// Serialisation GetData
        /// </summary>
        /// <param name="info">Serialisation state</param>
        /// <param name="context">Serialisation context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // All ten values are written under their property names. A new property has to be
            // added both here and in the serialization constructor, or it will not survive a round
            // trip.
            info.AddValue(nameof(ChecksDropdownList), ChecksDropdownList);
            info.AddValue(nameof(ChecksSelectedItem), ChecksSelectedItem);
            info.AddValue(nameof(FindText), FindText);
            info.AddValue(nameof(IsFindTextEnabled), IsFindTextEnabled);
            info.AddValue(nameof(ReplaceText), ReplaceText);
            info.AddValue(nameof(IsReplaceTextEnabled), IsReplaceTextEnabled);
            info.AddValue(nameof(CaseSensitive), CaseSensitive);
            info.AddValue(nameof(IsAddButtonEnabled), IsAddButtonEnabled);
            info.AddValue(nameof(IsDeleteButtonEnabled), IsDeleteButtonEnabled);
            info.AddValue(nameof(Rules), Rules);
        }
        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator == (AlwaysFindViewModel x, AlwaysFindViewModel y) =>
            ReferenceEquals(x, y) || (notnull(x) && x.Equals(y));

        /// <summary>
        /// Non-equality operator
        /// </summary>
        public static bool operator != (AlwaysFindViewModel x, AlwaysFindViewModel y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator > (AlwaysFindViewModel x, AlwaysFindViewModel y) =>
            !ReferenceEquals(x, y) && notnull(x) && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator < (AlwaysFindViewModel x, AlwaysFindViewModel y) =>
            !ReferenceEquals(x, y) && (isnull(x) || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than or equal to operator
        /// </summary>
        public static bool operator >= (AlwaysFindViewModel x, AlwaysFindViewModel y) =>
            ReferenceEquals(x, y) || (notnull(x) && x.CompareTo(y) >= 0);

        /// <summary>
        /// Less than or equal to operator
        /// </summary>
        public static bool operator <= (AlwaysFindViewModel x, AlwaysFindViewModel y) =>
            ReferenceEquals(x, y) || (isnull(x) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Equality test
        /// </summary>
        public bool Equals(AlwaysFindViewModel other) =>
            notnull(other)
                && default(EqDefault<Lst<(CheckId checkId, object value)>>).Equals(ChecksDropdownList, other.ChecksDropdownList)
                && default(EqDefault<Option<(CheckId checkId, object value)>>).Equals(ChecksSelectedItem, other.ChecksSelectedItem)
                && default(EqDefault<string>).Equals(FindText, other.FindText)
                && default(EqDefault<bool>).Equals(IsFindTextEnabled, other.IsFindTextEnabled)
                && default(EqDefault<string>).Equals(ReplaceText, other.ReplaceText)
                && default(EqDefault<bool>).Equals(IsReplaceTextEnabled, other.IsReplaceTextEnabled)
                && default(EqDefault<(bool sourceText, bool targetText)>).Equals(CaseSensitive, other.CaseSensitive)
                && default(EqDefault<bool>).Equals(IsAddButtonEnabled, other.IsAddButtonEnabled)
                && default(EqDefault<bool>).Equals(IsDeleteButtonEnabled, other.IsDeleteButtonEnabled)
                && default(EqDefault<Lst<StyleChoiceItemModel>>).Equals(Rules, other.Rules);

        /// <summary>
        /// Object-equality test
        /// </summary>
        public override bool Equals(object obj) =>
            obj is AlwaysFindViewModel m && Equals(m);

        /// <summary>
        /// Comparable test
        /// </summary>
        public int CompareTo(object obj) =>
            obj is AlwaysFindViewModel m ? CompareTo(m) : 1;

        /// <summary>
        /// Comparable test
        /// </summary>
        public int CompareTo(AlwaysFindViewModel other)
        {
            // A null other sorts before this model, so any instance compares greater than null.
            // Otherwise the fields are compared in declared order and the first nonzero result
            // decides. For example, two models with the same drop-down list and selection but
            // FindText "a" and "b" return a negative value at the FindText step, and no later
            // field is looked at.
            if (isnull(other)) return  1;
            var x = 0;
            // The drop-down list is the most significant key. Two models whose lists differ are
            // ordered by that alone, whatever their texts or flags.
            x = default(OrdDefault<Lst<(CheckId checkId, object value)>>).Compare(ChecksDropdownList, other.ChecksDropdownList); if(x != 0) return x;
            x = default(OrdDefault<Option<(CheckId checkId, object value)>>).Compare(ChecksSelectedItem, other.ChecksSelectedItem); if(x != 0) return x;
            x = default(OrdDefault<string>).Compare(FindText, other.FindText); if(x != 0) return x;
            // For the flags, false orders before true, so a disabled find box sorts ahead of an
            // enabled one when all earlier fields tie.
            x = default(OrdDefault<bool>).Compare(IsFindTextEnabled, other.IsFindTextEnabled); if(x != 0) return x;
            x = default(OrdDefault<string>).Compare(ReplaceText, other.ReplaceText); if(x != 0) return x;
            x = default(OrdDefault<bool>).Compare(IsReplaceTextEnabled, other.IsReplaceTextEnabled); if(x != 0) return x;
            x = default(OrdDefault<(bool sourceText, bool targetText)>).Compare(CaseSensitive, other.CaseSensitive); if(x != 0) return x;
            x = default(OrdDefault<bool>).Compare(IsAddButtonEnabled, other.IsAddButtonEnabled); if(x != 0) return x;
            x = default(OrdDefault<bool>).Compare(IsDeleteButtonEnabled, other.IsDeleteButtonEnabled); if(x != 0) return x;
            x = default(OrdDefault<Lst<StyleChoiceItemModel>>).Compare(Rules, other.Rules); if(x != 0) return x;
            // Zero is reached only when all ten comparisons return zero.
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // The hash starts from a fixed seed. For each field it XORs in that field's hash and
            // multiplies by the same constant, so the result depends on the order of the fields as
            // well as their values. The multiplication wraps on overflow in the default unchecked
            // context.
            int hash = -2128831035;
            hash = (hash ^ default(HashableDefault<Lst<(CheckId checkId, object value)>>).GetHashCode(ChecksDropdownList)) * 16777619;
            hash = (hash ^ default(HashableDefault<Option<(CheckId checkId, object value)>>).GetHashCode(ChecksSelectedItem)) * 16777619;
            hash = (hash ^ default(HashableDefault<string>).GetHashCode(FindText)) * 16777619;
            hash = (hash ^ default(HashableDefault<bool>).GetHashCode(IsFindTextEnabled)) * 16777619;
            hash = (hash ^ default(HashableDefault<string>).GetHashCode(ReplaceText)) * 16777619;
            hash = (hash ^ default(HashableDefault<bool>).GetHashCode(IsReplaceTextEnabled)) * 16777619;
            hash = (hash ^ default(HashableDefault<(bool sourceText, bool targetText)>).GetHashCode(CaseSensitive)) * 16777619;
            hash = (hash ^ default(HashableDefault<bool>).GetHashCode(IsAddButtonEnabled)) * 16777619;
            hash = (hash ^ default(HashableDefault<bool>).GetHashCode(IsDeleteButtonEnabled)) * 16777619;
            // Rules is mixed in last, and each of the ten fields that Equals compares is hashed
            // here in the same order.
            hash = (hash ^ default(HashableDefault<Lst<StyleChoiceItemModel>>).GetHashCode(Rules)) * 16777619;
            return hash;
        }

        /// <summary>
        /// Convert to string representation
        /// </summary>
        public override string ToString()
        {
            // The text has the form AlwaysFindViewModel(list, selection, "find", True, "replace",
            // True, (False, False), False, False, rules). Strings are wrapped in quotes, and every
            // other field uses its own ToString.
            var sb = new System.Text.StringBuilder("AlwaysFindViewModel(");
            sb.Append(isnull(ChecksDropdownList) ? "null" : $"{ChecksDropdownList}");
            sb.Append(", ");
            sb.Append(isnull(ChecksSelectedItem) ? "null" : $"{ChecksSelectedItem}");
            sb.Append(", ");
            // A null FindText is written as null without quotes. This sets it apart from an empty
            // string, which shows as two quote marks.
            sb.Append(isnull(FindText) ? "null" : $"\"{FindText}\"");
            sb.Append(", ");
            sb.Append(isnull(IsFindTextEnabled) ? "null" : $"{IsFindTextEnabled}");
            sb.Append(", ");
            // ReplaceText follows the same rule, so null and empty can be told apart in the
            // output.
            sb.Append(isnull(ReplaceText) ? "null" : $"\"{ReplaceText}\"");
            sb.Append(", ");
            sb.Append(isnull(IsReplaceTextEnabled) ? "null" : $"{IsReplaceTextEnabled}");
            sb.Append(", ");
            sb.Append(isnull(CaseSensitive) ? "null" : $"{CaseSensitive}");
            sb.Append(", ");
            sb.Append(isnull(IsAddButtonEnabled) ? "null" : $"{IsAddButtonEnabled}");
            sb.Append(", ");
            sb.Append(isnull(IsDeleteButtonEnabled) ? "null" : $"{IsDeleteButtonEnabled}");
            sb.Append(", ");
            sb.Append(isnull(Rules) ? "null" : $"{Rules}");
            // The closing parenthesis ends the field list. Fields are separated by a comma and a
            // space, with none after the last.
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// With method
        /// </summary>
        public AlwaysFindViewModel With(
            Lst<(CheckId checkId, object value)>? ChecksDropdownList = default,
            Option<(CheckId checkId, object value)>? ChecksSelectedItem = default,
            string FindText = default,
            bool? IsFindTextEnabled = default,
            string ReplaceText = default,
            bool? IsReplaceTextEnabled = default,
            (bool sourceText, bool targetText)? CaseSensitive = default,
            bool? IsAddButtonEnabled = default,
            bool? IsDeleteButtonEnabled = default,
            Lst<StyleChoiceItemModel>? Rules = default)
            =>
            new AlwaysFindViewModel(
                ChecksDropdownList ?? this.ChecksDropdownList ,
                ChecksSelectedItem ?? this.ChecksSelectedItem ,
                FindText ?? this.FindText ,
                IsFindTextEnabled ?? this.IsFindTextEnabled ,
                ReplaceText ?? this.ReplaceText ,
                IsReplaceTextEnabled ?? this.IsReplaceTextEnabled ,
                CaseSensitive ?? this.CaseSensitive ,
                IsAddButtonEnabled ?? this.IsAddButtonEnabled ,
                IsDeleteButtonEnabled ?? this.IsDeleteButtonEnabled ,
                Rules ?? this.Rules 
                );
    }
}
#pragma warning restore CS0612, CS1591
