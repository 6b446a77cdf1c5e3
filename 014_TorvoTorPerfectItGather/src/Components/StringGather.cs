/*
 * Checks whether one paragraph opens with an ABSTRACT or ABBREVIATIONS heading keyword and, if the
 * keyword check returns a positive type, replaces that paragraph's expected type. The caller must
 * set arrSplitEachPara and strParaText first, and strParaText is left uppercased afterwards.
 * Header positions come back through the ref counters filled by GatherMethods.CheckKeyWords.
 */
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;

namespace TorvoTor.PerfectIt.Gather.Components
{
    public class StringGather
    {
        public string[] arrSplitEachPara;
        public string strParaText;

        /// <summary>
        /// Returns the same collection it received, changed in place. aParaNumber must be at least
        /// 1 because the previous paragraph is read. The method returns early for paragraphs with
        /// two or more multiples, blank expected types, numbers in a table, or a type 6 that
        /// directly follows another type 6 after paragraph 1.
        /// </summary>
        public GatherParagraphs CheckForAbbreviationHeaders(GatherParagraphs paragraphs, int aParaNumber, ref int lngLocateAbbrevHeader, ref int lngLocateGlossary,
            ref int lngReferenceHeaderParagraphNumber, ref int lngReferenceSecondHeaderParagraphNumber)
        {
            var currentParagraph = paragraphs[aParaNumber];
            var previousParagraph = paragraphs[aParaNumber - 1];

            if ((int)paragraphs[aParaNumber].MultiplesInParagraph >= 2 || !ParagraphTypes.IsNotBlank(currentParagraph.ExpectedType) ||
                paragraphs[aParaNumber].NumberInTable || (aParaNumber > 1 && currentParagraph.ExpectedType == 6 && previousParagraph.ExpectedType == 6))
            {
                return paragraphs;
            }

            var paraword = 0;
            var testString = arrSplitEachPara[0].CleanStartStringOfAllPunc();
            testString = testString.CleanEndStringOfAllPunc();
            // When the cleaned first word is a starter number and there are more words, the second
            // word is tested instead, or the third if the second is empty and a third exists. With
            // words "2", "" and nothing more, the first word stays in use.
            if (testString.IsStarterNumber() && arrSplitEachPara.GetLength(0) > 1)
            {
                if (!string.IsNullOrEmpty(arrSplitEachPara[1]))
                {
                    paraword = 1;
                }
                else if (arrSplitEachPara.GetLength(0) > 2)
                {
                    paraword = 2;
                }
                testString = arrSplitEachPara[paraword].CleanStartStringOfAllPunc();
                testString = testString.CleanEndStringOfAllPunc();
            }
            testString = testString.ToUpper();
            strParaText = strParaText.ToUpper();
            
            // Both alternatives are anchored at the start of the text, so there is at most one
            // match. The colon, semicolon or end is optional after ABSTRACT but required after
            // ABBREVIATIONS, and the glossary noun string may follow either.
            Regex regHeadKeyWords = new Regex(@"((^(ABSTRACT)(\:|$|\;)?("
                                              + GlobalVars.Phrases.GlossaryHeadingNounString + @")?)|((^(ABBREVIATIONS)(\:|$|\;)(" 
                                              + GlobalVars.Phrases.GlossaryHeadingNounString + @")?)");
            var headKeyWords = regHeadKeyWords.Matches(strParaText);

            foreach (Match keyword in headKeyWords)
            {
                var replacementType = GatherMethods.CheckKeyWords(keyword.Value, testString, strParaText.Length, strParaText,
                    ref lngLocateAbbrevHeader, ref lngLocateGlossary, ref lngReferenceHeaderParagraphNumber,
                    aParaNumber, paragraphs.Count(), ref lngReferenceSecondHeaderParagraphNumber);
                if (replacementType > 0)
                { 
                    currentParagraph.ExpectedType = replacementType;
                }
            }

            return paragraphs;
        }
    }
}
