// Written new: the member of AlwaysFindViewModel that the style sheet editor calls and the first commit
// does not hold.
namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using LanguageExt;

    public sealed partial class AlwaysFindViewModel
    {
        /// <summary>
        /// The name a check goes by in the drop-down: the text of its entry, else its display name.
        /// </summary>
        public string ChecksBestDisplayName(CheckId checkId) =>
            ChecksDropdownList.Filter(x => x.checkId == checkId).HeadOrNone()
                .Map(x => x.ToCustomComboBoxItem().Text)
                .IfNone(() => CheckTypes.GetById(checkId).Map(x => x.DisplayName.Value).IfNone(string.Empty));
    }
}
