using System;

namespace TorvoTor.PerfectIt.Gather.Components.Font
{
  /// <summary>
  /// This class checks whether a word has multiple styles.
  /// </summary>
  public class SingleStyleChecker : ISingleStyleChecker
  {
        #region Constructors

        public SingleStyleChecker(IFontStyleChecker fontStyleChecker)
        {
            _fontStyleChecker = fontStyleChecker;
        }


        /// <summary>
        /// Wires in the default FontStyleChecker for callers that cannot supply one.
        /// </summary>
        [Obsolete("This constructor will be removed once Gather contains a DI container.")]
        public SingleStyleChecker() : this(new FontStyleChecker())
        {
        }

        #endregion

        #region Private Fields

        private readonly IFontStyleChecker _fontStyleChecker;

        #endregion

        #region Public Methods

        /// <summary>
        /// Check whether font has single style. Font can be a word's literal or a paragraph's literal.
        /// </summary>
        /// <param name="wordsInParagraph">Words in paragraph.</param>
        /// <param name="inTable">Located in the table.</param>
        /// <param name="firstWordFont">First word's font.</param>
        /// <param name="lastWordFont">Last word's font.</param>
        /// <returns>
        /// True if font is single style.
        /// </returns>
        public (FontInformation font, bool singleStyleForParagraph) CheckSingleStyleForParagraph(int wordsInParagraph,
                                                                                    bool inTable,
                                                                                    FontInformation firstWordFont,
                                                                                    FontInformation lastWordFont)
        {
            // Only the first word's styling decides whether the last word takes part in the
            // comparison.
            var hasChanged = _fontStyleChecker.HasStyle(firstWordFont);

            // If there is at most one word in the paragraph or it's located in table or doesn't have changed style.
            if (wordsInParagraph <= 1 || inTable || !hasChanged)
            {
                // With one word or none, inside a table, or with an unstyled first word, the last
                // word is replaced by the first, so the comparison below always succeeds and the
                // name comes from the first word.
                lastWordFont = firstWordFont;
            }

            var name    = lastWordFont.Name;
            // Compares through Style, so a different font name or size does not break a single
            // style.
            var success = firstWordFont.Style == lastWordFont.Style;

            // The result keeps the first word's formatting and size but carries the last word's
            // font name.
            return (firstWordFont.With(x => x.Name = name), success);
        }
    #endregion
  }
}
