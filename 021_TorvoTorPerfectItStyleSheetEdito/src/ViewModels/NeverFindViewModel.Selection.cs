// Written new: the parts of the selected check item that StyleSheetEditor.RowActions.cs reads by name.
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    public sealed partial class NeverFindViewModel
    {
        /// <summary>
        /// The check or group the selected item stands for; None when nothing is selected.
        /// </summary>
        public Option<object> ParentStyle => ChecksSelectedItem.Bind(x => Optional(x.Parameters));

        /// <summary>
        /// The text the selected item shows in the checks drop-down; empty when nothing is selected.
        /// </summary>
        public string StyleName => ChecksSelectedItem.Map(x => x.ToCustomComboBoxItem().Text).IfNone(string.Empty);
    }
}
