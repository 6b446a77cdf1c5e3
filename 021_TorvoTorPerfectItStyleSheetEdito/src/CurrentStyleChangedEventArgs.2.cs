/*
 * Event data carrying a style identifier, which code in the same assembly sets after construction
 * and handlers can only read.
 */
using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public class CurrentStyleChangedEventArgs : EventArgs
    {
        private PerfectIt.DataTypes.Styles.StyleId currentStyle;

        public PerfectIt.DataTypes.Styles.StyleId CurrentStyle
        {
            get { return this.currentStyle; }
        }

        /// <summary>
        /// Until this is called, CurrentStyle returns the default value of StyleId.
        /// </summary>
        internal void SetCurrentStyle(PerfectIt.DataTypes.Styles.StyleId resultingCurrentStyle)
        {
            this.currentStyle = resultingCurrentStyle;
        }
    }
}
