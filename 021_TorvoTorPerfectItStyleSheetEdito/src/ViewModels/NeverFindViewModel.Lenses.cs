/*
 * Exposes one LanguageExt lens per property, each pairing a getter with a setter that returns a
 * changed copy instead of mutating the model. The public static properties each hand back the
 * matching field of the private nested class, so all callers share the same lens instances. Every
 * setter goes through With, so lens updates follow the same rules as With and never alter the
 * original instance.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    public sealed partial class NeverFindViewModel
    {
        /// <summary>
        /// Lens for the ChecksDropdownList field.
        /// </summary>
        public static Lens<NeverFindViewModel, Lst<(CheckId CheckId, object Parameters)>> checksDropdownList =>
            NeverFindViewModelLenses.checksDropdownList;

        /// <summary>
        /// Lens for the ChecksSelectedItem field.
        /// </summary>
        public static Lens<NeverFindViewModel, Option<(CheckId CheckId, object Parameters)>> checksSelectedItem =>
            NeverFindViewModelLenses.checksSelectedItem;

        /// <summary>
        /// Lens for the NeverFindText field.
        /// </summary>
        public static Lens<NeverFindViewModel, string> neverFindText =>
            NeverFindViewModelLenses.neverFindText;

        /// <summary>
        /// Lens for the IsAddButtonEnabled field.
        /// </summary>
        public static Lens<NeverFindViewModel, bool> isAddButtonEnabled =>
            NeverFindViewModelLenses.isAddButtonEnabled;

        /// <summary>
        /// Lens for the IsDeleteButtonEnabled field.
        /// </summary>
        public static Lens<NeverFindViewModel, bool> isDeleteButtonEnabled =>
            NeverFindViewModelLenses.isDeleteButtonEnabled;

        /// <summary>
        /// Lens for the Rules field.
        /// </summary>
        public static Lens<NeverFindViewModel, Lst<StyleChoiceItemModel>> rules =>
            NeverFindViewModelLenses.rules;

        /// <summary>
        /// Lenses for accessing the fields of NeverFindViewModel.
        /// </summary>
        private static class NeverFindViewModelLenses
        {
            /// <summary>
            /// Set is curried: it first takes the new list m, then the model x, and returns x.With
            /// with only that list replaced; because the argument arrives wrapped in a nullable,
            /// even an empty list replaces the current one.
            /// </summary>
            public static readonly Lens<NeverFindViewModel, Lst<(CheckId CheckId, object Parameters)>> checksDropdownList =
                Lens<NeverFindViewModel, Lst<(CheckId CheckId, object Parameters)>>.New(
                                Get: m => m.ChecksDropdownList,
                                Set: m => x => x.With(ChecksDropdownList: m));

            /// <summary>
            /// Setting None still replaces the current selection, since the wrapped nullable has a
            /// value even when the Option inside it is None.
            /// </summary>
            public static readonly Lens<NeverFindViewModel, Option<(CheckId CheckId, object Parameters)>> checksSelectedItem =
                Lens<NeverFindViewModel, Option<(CheckId CheckId, object Parameters)>>.New(
                                Get: m => m.ChecksSelectedItem,
                                Set: m => x => x.With(ChecksSelectedItem: m));

            /// <summary>
            /// Because With treats null text as unchanged, setting null through this lens returns a
            /// copy that keeps the old text.
            /// </summary>
            public static readonly Lens<NeverFindViewModel, string> neverFindText =
                Lens<NeverFindViewModel, string>.New(
                                Get: m => m.NeverFindText,
                                Set: m => x => x.With(NeverFindText: m));

            /// <summary>
            /// Getting after setting true yields true, and setting the value just read gives a
            /// model equal to the first under Equals.
            /// </summary>
            public static readonly Lens<NeverFindViewModel, bool> isAddButtonEnabled =
                Lens<NeverFindViewModel, bool>.New(
                                Get: m => m.IsAddButtonEnabled,
                                Set: m => x => x.With(IsAddButtonEnabled: m));

            public static readonly Lens<NeverFindViewModel, bool> isDeleteButtonEnabled =
                Lens<NeverFindViewModel, bool>.New(
                                Get: m => m.IsDeleteButtonEnabled,
                                Set: m => x => x.With(IsDeleteButtonEnabled: m));

            /// <summary>
            /// Replaces the whole rule list at once; to change one rule a caller builds the new Lst
            /// first and passes it in.
            /// </summary>
            public static readonly Lens<NeverFindViewModel, Lst<StyleChoiceItemModel>> rules =
                Lens<NeverFindViewModel, Lst<StyleChoiceItemModel>>.New(
                                Get: m => m.Rules,
                                Set: m => x => x.With(Rules: m));
        }
    }
}
