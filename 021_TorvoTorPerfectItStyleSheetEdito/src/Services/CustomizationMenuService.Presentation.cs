// Written new: the member of CustomizationMenuService that the Word task pane's "never find" menu calls
// (PerfectIt.TaskPane.cs: NeverFindMenuItemClick); the first commit does not hold it.
using System;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
    public partial class CustomizationMenuService
    {
        /// <summary>
        /// Prepares the menu's style for customizing, as every choice of this service does: a
        /// built-in style is swapped for the user's own copy. The state says which style the
        /// values now go to; a failure to read or prepare the style is thrown.
        /// </summary>
        /// <param name="styleResults">The style results the value was read from.</param>
        /// <param name="styleValue">The value read at the current point.</param>
        public CustomStyleReturnState PreparePresentationAndReadStyleValues(object styleResults, string styleValue)
        {
            return _service.GetStyleAsEither(_styleId)
                .Bind(_preparer)
                .Match(state => state, failure => throw new InvalidOperationException(failure.Message));
        }
    }
}
