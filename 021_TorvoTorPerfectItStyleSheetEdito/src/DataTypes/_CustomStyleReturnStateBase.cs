using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    // Note that we aren't discounting the Serialization attribute from Microsoft for now.

    [Serializable]
    public abstract class _CustomStyleReturnStateBase : CustomStyleReturnState
    {
        #region Fields and DynamicProperties

        #region Logging

        /// <summary>
        /// Static per-type logger, shared by all subclasses of this base.
        /// </summary>
        protected static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(_CustomStyleReturnStateBase));

        #endregion

        #endregion
        #region Methods

        #region Creation


        /// <exception cref="NotSupportedException">Thrown when an abstract method is called directly.</exception>
        public override CustomStyleReturnState NoStyleChange(StyleDefinition style)
        {
            // Every creation method here throws; a usable instance needs a subclass that overrides
            // the case it represents.
            throw new NotSupportedException();
        }

        /// <exception cref="NotSupportedException">Thrown when an abstract method is called directly.</exception>
        public override CustomStyleReturnState ExistingCustomStyle(StyleDefinition style)
        {
            throw new NotSupportedException();
        }

        /// <exception cref="NotSupportedException">Thrown when an abstract method is called directly.</exception>
        public override CustomStyleReturnState NewCustomStyle(StyleDefinition style)
        {
            throw new NotSupportedException();
        }

        #endregion
        #endregion
    }
}
