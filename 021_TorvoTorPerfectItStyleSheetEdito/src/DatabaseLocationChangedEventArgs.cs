using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    /// <summary>
    /// EventArgs containing the location of the style sheet.
    /// </summary>
    public class DatabaseLocationChangedEventArgs : EventArgs
    {
        #region Logging

        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(DatabaseLocationChangedEventArgs));

        #endregion

        /// <summary>
        /// Parameterless so Location can be set by an object initializer; it stays null until set.
        /// </summary>
        public DatabaseLocationChangedEventArgs()
        {
        }

        /// <summary>The style sheet's location.</summary>
        public string Location { get; set; }
    }
}
