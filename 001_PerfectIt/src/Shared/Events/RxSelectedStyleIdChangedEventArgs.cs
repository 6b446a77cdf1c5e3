using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using LanguageExt;
using System;

namespace PerfectIt.Shared.Events
{
    /// <summary>
    /// Selected style ID changed
    /// </summary>
    public class RxSelectedStyleIdChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The selected style ID, if present
        /// </summary>
        public Option<StyleListItem> SelectedStyleId { get; internal set; }


        /// <summary>
        /// New up with style list item set
        /// </summary>
        /// <param name="styleId">The style to set</param>
        /// <returns>New args instance</returns>
        public static RxSelectedStyleIdChangedEventArgs New(Option<StyleListItem> styleId)
        {
            // None means no style is selected; callers must match on the Option rather than test
            // for null.
            return new RxSelectedStyleIdChangedEventArgs
            {
                SelectedStyleId = styleId
            };
        }
    }
}
