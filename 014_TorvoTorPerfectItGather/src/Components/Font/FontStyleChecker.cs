namespace TorvoTor.PerfectIt.Gather.Components.Font
{
    /// <summary>
    /// This class checks whether a font has styles.
    /// </summary>
    public class FontStyleChecker : IFontStyleChecker
    {
        #region Public Methods
        
        /// <summary>
        /// Does the font have styles?
        /// </summary>
        /// <param name="font">Font including user's formatting.</param>
        /// <returns>True if the font has styles, otherwise false.</returns>
        public bool HasStyle(FontInformation font)
        {
            // Size, Name and Justification are ignored; any non-zero Underline value counts as a
            // style.
            return font.Bold || font.Italics || font.Underline != 0 || font.AllCaps || font.SmallCaps;
        }

        #endregion
    }
}
