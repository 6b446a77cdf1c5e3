using System.Text.RegularExpressions;
using Aspose.Words;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;

namespace TorvoTor.PerfectIt.Gather.Components.Heading
{
    /// <summary>
    /// Fills the heading fields of a GatherParagraph and records in results the first style name
    /// seen at each heading level.
    /// </summary>
    public class HeadingGather: IHeadingGather
    {
        #region Public Methods

        /// <summary>
        /// Gather heading data from heading paragraph.
        /// </summary>
        /// <param name="paragraph">current gather paragraph.</param>
        /// <param name="results">document title style formats.</param>
        /// <param name="para">current paragraph from document collection.</param>
        /// <param name="originalText">paragraph contains target option text which is in mixed sequence.</param>
        /// <param name="inTable">whether the current paragraph in table.</param>
        /// <param name="paragraphEndsWithPunctuation">current paragraph text stops punctuation.</param>
        /// <param name="headingLevel">current heading level.</param>
        /// <param name="checkHiddenOutline">document outline number text.</param>
        /// <returns>
        /// DocumentTitleStyleHeader(Collect title style heading & heading style format, and the count of all titles in the document.)
        /// int paragraphEndsWithPunctuation (the number of punctuation in paragraph)
        /// string headingLevel (heading level, e.g. HEADING 1, etc.)
        /// int currentParagraph.ExpectedType (expect type, refers to GatherMethod.SamStoreStyles.)
        /// paragraph gathers heading/title style, level and punctuation info.
        /// </returns>
        public DocumentTextByParagraphResults GatherHeadings(
            GatherParagraph paragraph,

            // ReSharper disable once ReturnOfCollectionEmptyResultAttribute
            DocumentTextByParagraphResults results,
            Paragraph para,
            string originalText,
            bool inTable,
            ref int paragraphEndsWithPunctuation,
            ref int headingLevel,
            ref string checkHiddenOutline)
        {
            (paragraphEndsWithPunctuation, headingLevel, checkHiddenOutline, paragraph) = 
                GatherHeadingAndTitle(paragraph, para, originalText, checkHiddenOutline);
            // The first step must run before the second, because it sets checkHiddenOutline to the
            // upper-cased style name that GatherStyleName matches. The ref values come from the
            // first step only; the level worked out in GatherStyleName is stored on
            // paragraph.HeadingLevel.
            return GatherStyleName(paragraph,  results, inTable, headingLevel, checkHiddenOutline);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Get paragraph gathers heading or title style text, punctuation and style name.
        /// </summary>
        /// <param name="paragraph">current gather paragraph.</param>
        /// <param name="para">current paragraph from document collection.</param>
        /// <param name="originalText">paragraph contains target option text which is in mixed sequence.</param>
        /// <param name="checkHiddenOutline">document outline number text.</param>
        /// <returns>
        /// int paragraphEndsWithPunctuation (the number of punctuation in paragraph)
        /// int headingLevel (current heading level of the paragraph)
        /// string checkHiddenOutline (document outline number text.)
        /// paragraph (gathers heading/title style, level and punctuation info.)
        /// </returns>
        private (int paragraphEndsWithPunctuation, 
            int headingLevel, 
            string checkHiddenOutline,
            GatherParagraph paragraph) 
            GatherHeadingAndTitle(
            GatherParagraph paragraph,
            Paragraph para, 
            string originalText,
            string checkHiddenOutline)
        {
            // Paragraphs with ExpectedType 12 are left untouched; the paragraph's existing values
            // are returned and checkHiddenOutline passes through unchanged.
            if (paragraph.ExpectedType != 12)
            {
                // Keeps at most 15 characters: a 20-character text gives its first 15, and a
                // 9-character text is kept whole.
                paragraph.First15Characters =
                    originalText.Length >= 15 ? originalText.Substring(0, 15) : originalText.Substring(0, originalText.Length);
                // Upper-cased because the "HEADING" and "TITLE" checks below are case-sensitive. A
                // paragraph without a style gives an empty string, which matches neither.
                checkHiddenOutline = para.ParagraphFormat.Style?.Name.ToUpper() ?? string.Empty;
                paragraph.HeadingStyleName = checkHiddenOutline;
                paragraph.EndsWithPunctuation = TextAdjuster.GetGatherPunctuationCode(originalText);
            }

            return (paragraph.EndsWithPunctuation, paragraph.HeadingLevel, checkHiddenOutline, paragraph);
        }

        /// <summary>
        /// Collect title style heading & heading style format and the count of all titles in the document.
        /// </summary>
        /// <param name="paragraph">current gather paragraph.</param>
        /// <param name="results">document title style formats.</param>
        /// <param name="inTable">whether the current paragraph in table.</param>
        /// <param name="headingLevel">current heading level.</param>
        /// <param name="checkHiddenOutline">document outline number text.</param>
        /// <returns>
        /// DocumentTitleStyleHeader (Collect title style heading & heading style format, and the count of all titles in the document.)
        /// string headingLevel (heading level, e.g. HEADING 1, etc.)
        /// int currentParagraph.ExpectedType (expect type, refers to GatherMethod.SamStoreStyles.)
        /// </returns>
        private DocumentTextByParagraphResults GatherStyleName(
            GatherParagraph                      paragraph,
            DocumentTextByParagraphResults results, 
            bool                                 inTable,
            int                                  headingLevel,
            string                               checkHiddenOutline)
        {
            // Table paragraphs never get a heading level and never claim a heading format.
            if (!inTable)
            {
                if (checkHiddenOutline.Contains("HEADING")
                    || StartsWithTitle(checkHiddenOutline))
                {
                    if (StartsWithTitle(checkHiddenOutline))
                    {
                        // Title styles always use slot 0, so numbered headings fill slots 1 to 9.
                        headingLevel = 0;
                    }

                    // Levels above 9, such as 10 for custom headings, skip the format table.
                    // HeadingFormats needs at least ten entries for slots 0 to 9.
                    if (headingLevel <= 9)
                    {
                        // The first style name seen at a level claims the slot and increments
                        // CountHeader. Later paragraphs get ExpectedType 100 plus the level only
                        // if their style name matches that slot exactly: "HEADING 2" at level 2
                        // gives 102. A different name at a claimed level leaves ExpectedType
                        // unchanged.
                        if (results.HeadingFormats[headingLevel] == checkHiddenOutline)
                        {
                            paragraph.ExpectedType = 100 + headingLevel; // 100 is in the Heading area.
                        }
                        else if (string.IsNullOrEmpty(results.HeadingFormats[headingLevel]))
                        {
                            paragraph.ExpectedType                  = 100 + headingLevel;
                            results.HeadingFormats[headingLevel] = checkHiddenOutline;
                            results.CountHeader++;
                        }
                    }

                    var oldHeadingLevel = paragraph.HeadingLevel;
                    // This runs even when the level is above 9 and no slot was touched.
                    paragraph.HeadingLevel =
                      GetHeadingLevelFromStyleName(oldHeadingLevel, headingLevel, checkHiddenOutline);
                }
            }

            return results;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get the level of the heading from its style name.
        /// </summary>
        /// <param name="currentHeadingLevel">The level we currently think the heading is</param>
        /// <param name="headingLevel">Our index into the array of known header styles</param>
        /// <param name="styleName">The style name to check to see whether it's a known style (e.g. Heading 1 or Title)</param>
        /// <returns>Return headingLevel if it's a known header style, otherwise return the passed in headingLevel.</returns>
        public int GetHeadingLevelFromStyleName(int currentHeadingLevel, int headingLevel, string styleName)
        {
            // Title styles are level 0 whatever the other arguments are.
            if (StartsWithTitle(styleName))
            {
                return 0;
            }

            // Takes the run of trailing digits: "HEADING 3" gives "3", "HEADING 12" gives "12",
            // and a name without trailing digits gives an empty string.
            var number = Regex.Match(styleName, @"\d+$", RegexOptions.RightToLeft).Value;

            // looking for custom headings
            if (headingLevel == 10 && number.IsNumeric())
            {
                var headingNumber = System.Convert.ToInt32(number);
                if (headingNumber <= 9 && headingNumber > 0)
                {
                    return headingNumber;
                }
            }

            // Not a known heading style level, so return our existing guess.
            return currentHeadingLevel;
        }
      #endregion

        #region Private Methods

        /// <summary>
        /// Callers pass upper-cased names, so "Title" written in mixed case only matches after that
        /// conversion.
        /// </summary>
        private bool StartsWithTitle(string styleName)
        {
            return styleName.StartsWith("TITLE");
        }

        #endregion
    }
}
