using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using LanguageExt;
using System;

namespace PerfectIt.Shared.Events
{
    /// <summary>
    /// Selected style has changed in the ribbon
    /// </summary>
    public class RibbonSelectedStyleIdChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The selected style ID. It will be present if a style has been selected.
        /// </summary>
        public Option<StyleListItem> SelectedStyleId { get; internal set; }


        /// <summary>
        /// New up with style list item set
        /// </summary>
        /// <param name="styleId">The style to set</param>
        /// <returns>New args instance</returns>
        public static RibbonSelectedStyleIdChangedEventArgs New(Option<StyleListItem> styleId)
        {
            // The setter is internal, so only this assembly can build or change the selection, and
            // callers outside it go through this method.
            return new RibbonSelectedStyleIdChangedEventArgs
            {
                SelectedStyleId = styleId
            };
        }
    }
}
