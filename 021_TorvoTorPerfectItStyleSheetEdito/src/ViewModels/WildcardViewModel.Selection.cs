// Written new: the parts of the selected check item that StyleSheetEditor.RowActions.cs reads by name.
#nullable enable

namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using LanguageExt;
    using static LanguageExt.Prelude;

    public sealed partial class WildcardViewModel
    {
        /// <summary>
        /// The check or group the selected item stands for; None when nothing is selected.
        /// </summary>
        public Option<object> ParentStyle => ChecksSelectedItem.Bind(x => Optional(x.answer!));

        /// <summary>
        /// The text the selected item shows in the checks drop-down; empty when nothing is selected.
        /// </summary>
        public string StyleName => ChecksSelectedItem.Map(x => CustomComboBoxItemExtensions.ToCustomComboBoxItem((x.checkId, x.answer!)).Text).IfNone(string.Empty);
    }
}
