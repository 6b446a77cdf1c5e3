/*
 * Holds the six read-only values of an immutable view model (a list of checks with parameters, an
 * optional selected check, some text, two button flags and a list of rules) and the ways to build
 * and persist it. The public constructor and the static New factory take the same six arguments in
 * the same order, and New only forwards to the constructor. GetObjectData writes each property
 * into a SerializationInfo under its nameof key, and the private constructor reads those same keys
 * back with matching types, so the two lists must change together.
 */
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    public sealed partial class NeverFindViewModel
    {
        /// <summary>
        /// Stores each argument as given with no checks, so null lists or text pass straight into
        /// the properties; the parameters share the property names, which is why each assignment
        /// needs the this prefix.
        /// </summary>
        public NeverFindViewModel(Lst<(CheckId CheckId, object Parameters)> ChecksDropdownList, Option<(CheckId CheckId, object Parameters)> ChecksSelectedItem, string NeverFindText, bool IsAddButtonEnabled, bool IsDeleteButtonEnabled, Lst<StyleChoiceItemModel> Rules)
        {
            this.ChecksDropdownList = ChecksDropdownList;
            this.ChecksSelectedItem = ChecksSelectedItem;
            this.NeverFindText = NeverFindText;
            this.IsAddButtonEnabled = IsAddButtonEnabled;
            this.IsDeleteButtonEnabled = IsDeleteButtonEnabled;
            this.Rules = Rules;
        }

        /// <summary>
        /// Rebuilds an instance from serialized data; GetValue throws if a key is missing, so
        /// renaming a property changes its nameof key and stops data written under the old name
        /// from loading.
        /// </summary>
        private NeverFindViewModel(SerializationInfo info, StreamingContext context)
        {
            ChecksDropdownList = (Lst<(CheckId, object)>) info.GetValue(nameof(ChecksDropdownList), typeof(Lst<(CheckId, object)>));
            ChecksSelectedItem = (Option<(CheckId, object)>) info.GetValue(nameof(ChecksSelectedItem), typeof(Option<(CheckId, object)>));
            NeverFindText = (string) info.GetValue(nameof(NeverFindText), typeof(string));
            IsAddButtonEnabled = (bool) info.GetValue(nameof(IsAddButtonEnabled), typeof(bool));
            IsDeleteButtonEnabled = (bool) info.GetValue(nameof(IsDeleteButtonEnabled), typeof(bool));
            Rules = (Lst<StyleChoiceItemModel>) info.GetValue(nameof(Rules), typeof(Lst<StyleChoiceItemModel>));
        }

        public Lst<(CheckId CheckId, object Parameters)> ChecksDropdownList { get; }

        public Option<(CheckId CheckId, object Parameters)> ChecksSelectedItem { get; }

        public string NeverFindText { get; }

        public bool IsAddButtonEnabled { get; }

        public bool IsDeleteButtonEnabled { get; }

        public Lst<StyleChoiceItemModel> Rules { get; }

        /// <summary>
        /// Lets callers such as Empty build an instance with named arguments that read like the
        /// property names.
        /// </summary>
        public static NeverFindViewModel New(Lst<(CheckId CheckId, object Parameters)> ChecksDropdownList, Option<(CheckId CheckId, object Parameters)> ChecksSelectedItem, string NeverFindText, bool IsAddButtonEnabled, bool IsDeleteButtonEnabled, Lst<StyleChoiceItemModel> Rules) =>
            new NeverFindViewModel(ChecksDropdownList, ChecksSelectedItem, NeverFindText, IsAddButtonEnabled, IsDeleteButtonEnabled, Rules);

        /// <summary>
        /// Writes the same six nameof keys that the private constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(ChecksDropdownList), ChecksDropdownList);
            info.AddValue(nameof(ChecksSelectedItem), ChecksSelectedItem);
            info.AddValue(nameof(NeverFindText), NeverFindText);
            info.AddValue(nameof(IsAddButtonEnabled), IsAddButtonEnabled);
            info.AddValue(nameof(IsDeleteButtonEnabled), IsDeleteButtonEnabled);
            info.AddValue(nameof(Rules), Rules);
        }
    }
}
