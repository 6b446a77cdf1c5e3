/*
 * Marks the view model as serializable and supplies Empty, a starting value with no checks, no
 * selection, empty text, both buttons off and no rules.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    [Serializable]
    public sealed partial class NeverFindViewModel
    {
        /// <summary>
        /// Each access builds a new instance, but all of them are equal under Equals.
        /// </summary>
        public static NeverFindViewModel Empty =>
            New(
                ChecksDropdownList: Lst<(CheckId CheckId, object Parameters)>.Empty,
                ChecksSelectedItem: None,
                NeverFindText: string.Empty,
                IsAddButtonEnabled: false,
                IsDeleteButtonEnabled: false,
                Rules: Lst<StyleChoiceItemModel>.Empty);
    }
}
