using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    // Note that we aren't discounting the Serialization attribute from Microsoft for now.

    [Serializable]
    public abstract class _StyleSheetEditorTitleBase : StyleSheetEditorTitle
    {
        #region Fields and DynamicProperties

        #region Logging

        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(_StyleSheetEditorTitleBase));

        #endregion

        #endregion
        #region Methods

        #region Creation


        /// <exception cref="NotSupportedException">Thrown when an abstract method is called directly.</exception>
        public override StyleSheetEditorTitle DefaultTitle(string applicationTitle, StyleId styleId)
        {
            // Concrete titles are built through StyleSheetEditorTitleCon, so calling this base
            // member directly always throws.
            throw new NotSupportedException();
        }

        /// <exception cref="NotSupportedException">Thrown when an abstract method is called directly.</exception>
        public override StyleSheetEditorTitle AutosavedTitle(string applicationTitle, StyleId styleId)
        {
            throw new NotSupportedException();
        }

        #endregion
        #endregion
    }
}
