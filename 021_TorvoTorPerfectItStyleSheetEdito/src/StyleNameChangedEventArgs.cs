namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using System;

    using TorvoTor.PerfectIt.DataTypes.Styles;

    /// <summary>
    /// Event args for the style name changed event.
    /// </summary>
    public class StyleNameChangedEventArgs : EventArgs
    {
        /// <summary>
        /// This holds the default value until the setter is called, because the parameterless
        /// constructor does not assign it.
        /// </summary>
        private StyleId newStyleId;

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleNameChangedEventArgs" /> class.
        /// </summary>
        public StyleNameChangedEventArgs()
        {
        }

        /// <summary>
        /// Gets or sets the new style ID.
        /// </summary>
        public StyleId NewStyleId
        {
            get
            {
                return this.newStyleId;
            }

            // Handlers read the new identifier from this property, so it needs to be set before
            // the event is raised.
            set
            {
                this.newStyleId = value;
            }
        }
    }
}
