using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    /// <summary>
    /// Extension methods over the two shown title cases, DefaultTitle and AutosavedTitle; any other
    /// implementation of StyleSheetEditorTitle makes both methods throw.
    /// </summary>
    public static class StyleSheetEditorTitleExtensions
    {
        #region Logging

        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleSheetEditorTitleExtensions));

        #endregion

        /// <summary>
        /// An extension method for converting a StyleSheetEditorTitle instance into its string representation.
        /// </summary>
        /// <param name="union">The instance of StyleSheetEditorTitle to convert into its string representation.</param>
        /// <returns>The string representation of the instance.</returns>
        /// <exception cref="System.ArgumentException">Thrown when the instance isn't a known implementation of StyleSheetEditorTitle.</exception>
        public static string ToTitleString(this StyleSheetEditorTitle union)
        {
            // Each case must be added both here and in RefreshStyleId, or a new title type throws
            // ArgumentException at runtime.
            switch (union)
            {
                case DefaultTitle default_title: return $"{default_title.ApplicationTitle} - Editing {default_title.StyleId.Name}";
                // For an application title "App" and style "House", this gives "App - Editing
                // House (Autosaved)".
                case AutosavedTitle autosaved_title: return $"{autosaved_title.ApplicationTitle} - Editing {autosaved_title.StyleId.Name} (Autosaved)";
                // The first argument of ArgumentException is the message, so the parameter name
                // and the text end up in each other's places.
                default: throw new ArgumentException(nameof(union), $"Unknown implementation of StyleSheetEditorTitle, {union.GetType().Name}");
            }
        }

        /// <summary>
        /// A method for modifying the style name into the existing ApplicationTitle.
        /// </summary>
        /// <param name="union">The instance of StyleSheetEditorTitle to modify.</param>
        /// <param name="update">The StyleId to modify with.</param>
        /// <returns>The newly modified StyleSheetEditorTitle.</returns>
        /// <exception cref="System.ArgumentException">Thrown when the instance isn't a known implementation of StyleSheetEditorTitle.</exception>
        public static StyleSheetEditorTitle RefreshStyleId(this StyleSheetEditorTitle union, StyleId update)
        {
            // The case is kept when the style changes, so an autosaved title stays marked as
            // autosaved after a rename.
            switch (union)
            {
                case DefaultTitle default_title: return StyleSheetEditorTitleCon.DefaultTitle(default_title.ApplicationTitle, update);
                case AutosavedTitle autosaved_title: return StyleSheetEditorTitleCon.AutosavedTitle(autosaved_title.ApplicationTitle, update);
                default: throw new ArgumentException(nameof(union), $"Unknown implementation of StyleSheetEditorTitle, {union.GetType().Name}");
            }
        }
    }
}
