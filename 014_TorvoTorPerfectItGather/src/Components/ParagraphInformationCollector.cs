/*
 * Walks every node of the gathered document and, for each paragraph node, fills per-paragraph
 * arrays with heading-case, indent, colour, reference-sign and illustration data; it can also
 * retype a paragraph as type 24. Paragraph arrays are indexed by a paragraph counter that starts
 * at 1 and advances only on paragraph nodes, while node data is indexed by node position.
 * Reference detection carries state through ref parameters. Once a header paragraph number is set,
 * paragraphs up to 300 after it are retested against the references pattern, and a running count
 * of non-reference paragraphs closes that window once it exceeds 8. An error on one paragraph is
 * logged and that paragraph is skipped, while an error outside the per-node block ends the walk.
 */
using LanguageExt;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Aspose.Words.Drawing;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Gather.Domain;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using Aspose.Words.Fields;
using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;

namespace TorvoTor.PerfectIt.Gather.Components
{
    /// <summary>
    /// Holds the spelling service used by the heading-case analysis and the logger that receives
    /// both per-paragraph and fatal errors.
    /// </summary>
    public class ParagraphInformationCollector
    {
        private readonly ISpellingService _spellingService;
        private readonly ILoggerService _logger;

        public ParagraphInformationCollector(ISpellingService spellingService, ILoggerService logger)
        {
            _spellingService = spellingService;
            _logger = logger;
        }

        /// <summary>
        /// Mutates the passed arrays in place and returns nothing.
        /// lngReferenceHeaderParagraphNumber and iFalseParasAfterRefHeader are ref, so the header
        /// position and the false-paragraph count found here stay with the caller. Per-paragraph
        /// arrays are read from index 1 up to the number of paragraph nodes, and index 0 is never
        /// written by this method.
        /// </summary>
        public void CollectInformationForParagraph(GatherData gatherData, GatherDocument nodes,
            string regAlternativeTableTitles, string exclusionList, int[] arrCountWordsPerPara, int[,] arrByteConditions,
            int[,] arrIntegerConditions, int[] arrExpectedType, ref bool[] arrBooleanFormattedLikeParagraph, int[] arrConfirmedType, 
            ref int lngReferenceHeaderParagraphNumber, ref int iFalseParasAfterRefHeader, string strPhrasesWithCaps, 
            bool[] arrBlnIllustrates, IProgressUpdateService progressUpdater)
        {
            // Incremented before first use, so the first paragraph node uses index 1 in every
            // per-paragraph array.
            int paraCountGatherTable = 0;
            try
            {
                for (int n = 0; n < nodes.Count(); n++)
                {
                    // Progress is tracked for every node, including non-paragraph nodes, and sits
                    // outside the inner try, so a failure here ends the whole walk.
                    progressUpdater.TrackProgress();
                    try
                    {
                        if (!gatherData.NodeIsParagraph[n]) continue;

                        var paragraph = nodes[n];

                        paraCountGatherTable += 1;

                        // Expected types 14 and 12 get heading-case analysis, and every other type
                        // goes to the reference-sign checks in the else branch.
                        if (arrExpectedType[paraCountGatherTable] == 14 ||
                            arrExpectedType[paraCountGatherTable] == 12)
                        {
                            var strStringNoTC = String.Copy(gatherData.arrParagraphStrings[paraCountGatherTable]);
                            if (arrExpectedType[paraCountGatherTable] != 12)
                            {
                                // The cast truncates the indent, so 36.7 is stored as 36; type 12
                                // leaves column 3 untouched.
                                arrIntegerConditions[paraCountGatherTable, 3] = (int) paragraph.ParagraphFormat.LeftIndent;
                            }
                            int intFontColour = 1;

                            // Colour code 1 means the paragraph mark's font is black or automatic,
                            // and 2 means any other colour.
                            if (!paragraph.ParagraphBreakFont.Color.IsBlackOrAutomatic())
                            {
                                intFontColour = 2;
                            }

                            int intSimpleHeadingCase = 0;

                            bool atStartString = false;
                            int wordPosition = 0;
                            // When the confirmed type is 12 the call is skipped, so heading case
                            // 0, word position 0 and no start-string sign are stored below.
                            if (arrConfirmedType[paraCountGatherTable] != 12)
                            {
                                intSimpleHeadingCase = GatherMethods.SimpleHeadingCaseInfo(_spellingService, arrExpectedType,
                                    paraCountGatherTable, strStringNoTC, ref wordPosition, ref arrBooleanFormattedLikeParagraph,
                                    strPhrasesWithCaps, ref atStartString, exclusionList, string.Empty, true);

                                gatherData.arrSimpleHeadingCase[paraCountGatherTable] = intSimpleHeadingCase;
                            }

                            if (atStartString)
                            {
                                gatherData.arrIntSignsOfReference[paraCountGatherTable] = 2;
                            }

                            // The header is only looked for while none is set and past paragraph
                            // 100. The current paragraph becomes the header if any of the 10
                            // paragraphs before it has a reference sign; for example, paragraph
                            // 150 flagged with paragraph 145 having one match sets the header to
                            // 150. The loop does not break, but each hit assigns the same value.
                            if (atStartString && lngReferenceHeaderParagraphNumber == 0 && paraCountGatherTable > 100)
                            {
                                for (var idx = 1; idx <= 10; idx++)
                                {
                                    if (gatherData.arrIntSignsOfReference[paraCountGatherTable - idx] > 0)
                                    {
                                        lngReferenceHeaderParagraphNumber = paraCountGatherTable;
                                    }
                                }
                            }

                            // Word position goes to byte column 19, heading case to byte column 6
                            // and colour to integer column 12.
                            arrByteConditions[paraCountGatherTable, 19] = wordPosition;
                            arrByteConditions[paraCountGatherTable, 6] = intSimpleHeadingCase;
                            arrIntegerConditions[paraCountGatherTable, 12] = intFontColour;
                        }
                        else
                        {
                            // Types 10 and 23 are always checked, type 4 only when its first
                            // character is not numeric, and type 6 only when its first character
                            // is not lowercase. For types 4 and 6 an empty string makes First
                            // throw, which the per-paragraph catch logs.
                            bool blnCheckForSignsOfReferece = false;
                            if (arrExpectedType[paraCountGatherTable] == 10 ||
                                arrExpectedType[paraCountGatherTable] == 23)
                            {
                                blnCheckForSignsOfReferece = true;
                            }
                            else if (arrExpectedType[paraCountGatherTable] == 4)
                            {
                                var firstWord = gatherData.arrParagraphStrings[paraCountGatherTable].First();
                                if (!Core.CharExtensions.IsNumeric(firstWord))
                                {
                                    blnCheckForSignsOfReferece = true;
                                }
                            }
                            else if (arrExpectedType[paraCountGatherTable] == 6)
                            {
                                var firstWord = gatherData.arrParagraphStrings[paraCountGatherTable].First();
                                if (!Core.CharExtensions.IsLowercase(firstWord))
                                {
                                    blnCheckForSignsOfReferece = true;
                                }
                            }

                            if (blnCheckForSignsOfReferece)
                            {
                                if (arrExpectedType[paraCountGatherTable] == 6)
                                {
                                    var paraIsSubheading = false;
                                    int wordPosition = 0;
                                    // For type 6 the start-string flag from the heading-case call
                                    // decides. The sign is set to 2 only when the flag is raised
                                    // and the case is 5, 6, 7, 9 or 10; otherwise any existing
                                    // sign is left as it was.
                                    int intSimpleHeadingCaseRef = GatherMethods.SimpleHeadingCaseInfo(_spellingService, arrExpectedType, paraCountGatherTable,
                                        gatherData.arrParagraphStrings[paraCountGatherTable], ref wordPosition, ref arrBooleanFormattedLikeParagraph,
                                        strPhrasesWithCaps, ref paraIsSubheading, exclusionList, string.Empty, true);

                                    if (paraIsSubheading)
                                    {
                                        switch (intSimpleHeadingCaseRef)
                                        {
                                            case 5:
                                            case 6:
                                            case 7:
                                            case 9:
                                            case 10:
                                                gatherData.arrIntSignsOfReference[paraCountGatherTable] = 2;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    var regc = new Regex(GlobalVars.RegexTestPatterns.References);
                                    var matcharrCase = regc.Matches(gatherData.arrParagraphStrings[paraCountGatherTable]);
                                    // The sign becomes the number of pattern matches, so three
                                    // matches store 3 and none store 0, overwriting any earlier
                                    // value.
                                    gatherData.arrIntSignsOfReference[paraCountGatherTable] =
                                        matcharrCase.Count;
                                }
                            }
                        }

                        if (lngReferenceHeaderParagraphNumber > 0)
                        {
                            bool setFalseAfterRefHeader = false;
                            bool shouldBeReference = false;
                            // With a header at 400, paragraphs 401 to 699 fall in the window, but
                            // only while no more than 8 false paragraphs have been counted.
                            if (paraCountGatherTable > lngReferenceHeaderParagraphNumber &&
                                paraCountGatherTable < lngReferenceHeaderParagraphNumber + 300 &&
                                iFalseParasAfterRefHeader <= 8)
                            {
                                setFalseAfterRefHeader = true;
                            }
                            if (!setFalseAfterRefHeader)
                            {
                                // Outside the window, only these types can be pulled into the
                                // reference section, by the backward scan below.
                                if (arrExpectedType[paraCountGatherTable] == 10 ||
                                    arrExpectedType[paraCountGatherTable] == 23 ||
                                    arrExpectedType[paraCountGatherTable] == 28 ||
                                    arrExpectedType[paraCountGatherTable] == 14 ||
                                    arrExpectedType[paraCountGatherTable] == 4 ||
                                    arrExpectedType[paraCountGatherTable] == 6)
                                {
                                    Int32 addOne = 0;
                                    // Scans backwards from the previous paragraph. A type 26 ends
                                    // the scan and marks this paragraph as a possible reference.
                                    // Types 24, 28, 26, 33 and 16, blank paragraphs and paragraphs
                                    // with reference signs are passed over without counting. Any
                                    // other paragraph counts, and the scan gives up on the ninth
                                    // such paragraph or on one more than 100 paragraphs back.
                                    for (Int32 j = paraCountGatherTable - 1; j > 0; j--)
                                    {
                                        if (arrExpectedType[j] == 26)
                                        {
                                            shouldBeReference = true;
                                            break;
                                        }
                                        if (arrExpectedType[j] == 24 ||
                                            arrExpectedType[j] == 28 ||
                                            arrExpectedType[j] == 26 ||
                                            ParagraphTypes.IsBlank(arrExpectedType[j]) ||
                                            arrExpectedType[j] == 33 ||
                                            arrExpectedType[j] == 16 ||
                                            gatherData.arrIntSignsOfReference[j] > 0) continue;
                                        // The distance limit is only tested on paragraphs that
                                        // were not passed over, so a long run of skipped
                                        // paragraphs can still reach a type 26 further back.
                                        if (j < paraCountGatherTable - 100)
                                        {
                                            break;
                                        }
                                        addOne += 1;
                                        if (addOne > 8)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            if (setFalseAfterRefHeader || shouldBeReference)
                            {
                                // Types 23, 28 and 14, and type 10 whose byte column 10 is 0 or
                                // 32, go through the reference-pattern test that can retype them.
                                // All other types only affect the false-paragraph count, and only
                                // inside the window.
                                bool checkSigns = true;
                                if (arrExpectedType[paraCountGatherTable] == 23)
                                {
                                    checkSigns = false;
                                }
                                else if (arrExpectedType[paraCountGatherTable] == 28)
                                {
                                    checkSigns = false;
                                }
                                else if (arrExpectedType[paraCountGatherTable] == 14)
                                {
                                    checkSigns = false;
                                }
                                else if (arrExpectedType[paraCountGatherTable] == 10)
                                {
                                    if (arrByteConditions[paraCountGatherTable, 10] == 0)
                                    {
                                        checkSigns = false;
                                    }
                                    else
                                    {
                                        if (arrByteConditions[paraCountGatherTable, 10] == 32)
                                        {
                                            checkSigns = false;
                                        }
                                    }
                                }

                                if (!checkSigns)
                                {
                                    // An existing sign count is reused; it is only recomputed when
                                    // it is zero, this time on the text with one trailing space
                                    // added.
                                    if (gatherData.arrIntSignsOfReference[paraCountGatherTable] == 0)
                                    {
                                        var regb = new Regex(GlobalVars.RegexTestPatterns.References);
                                        var matcharrb = regb.Matches(gatherData.arrParagraphStrings[paraCountGatherTable] + " ");
                                        gatherData.arrIntSignsOfReference[paraCountGatherTable] =
                                            matcharrb.Count;
                                    }

                                    // More than one sign retypes a paragraph shorter than 320
                                    // characters. Longer paragraphs need more than three, so a
                                    // 400-character paragraph with 3 matches keeps its type.
                                    if (gatherData.arrIntSignsOfReference[paraCountGatherTable] > 1)
                                    {
                                        if (gatherData.arrParagraphStrings[paraCountGatherTable].Length < 320)
                                        {
                                            arrExpectedType[paraCountGatherTable] = 24;
                                            arrConfirmedType[paraCountGatherTable] = 24;
                                        }
                                        else
                                        {
                                            if (gatherData.arrIntSignsOfReference[paraCountGatherTable] > 3)
                                            {
                                                arrExpectedType[paraCountGatherTable] = 24;
                                                arrConfirmedType[paraCountGatherTable] = 24;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A paragraph with exactly one sign is neither retyped nor
                                        // counted as false.
                                        if (gatherData.arrIntSignsOfReference[paraCountGatherTable] == 0)
                                        {
                                            iFalseParasAfterRefHeader = iFalseParasAfterRefHeader + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    if (setFalseAfterRefHeader)
                                    {
                                        // These types are neutral inside the window; any other
                                        // type adds one to the false count.
                                        switch (arrExpectedType[paraCountGatherTable])
                                        {
                                            case 16:
                                            case 17:
                                            case 24:
                                            case 26:
                                            case 28:
                                            case 33:
                                            case 88:
                                            {
                                                break;
                                            }
                                            default:
                                            {
                                                iFalseParasAfterRefHeader = iFalseParasAfterRefHeader + 1;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // By operator precedence, the block runs either for types 10, 23 and 14
                        // with at least 6 words and byte column 10 equal to 32, or for any type
                        // whose byte column 10 is 0.
                        if ((arrExpectedType[paraCountGatherTable] == 10 ||
                             arrExpectedType[paraCountGatherTable] == 23 ||
                             arrExpectedType[paraCountGatherTable] == 14) &&
                            (arrCountWordsPerPara[paraCountGatherTable] >= 6 &&
                             arrByteConditions[paraCountGatherTable, 10] == 32) ||
                            arrByteConditions[paraCountGatherTable, 10] == 0)
                        {
                            if (arrByteConditions[paraCountGatherTable, 14] == 2)
                            {
                                // regAlternativeTableTitles is inserted without escaping, so it is
                                // read as regex syntax. The match ignores case.
                                var regillus = new Regex(@"^(Source|Note)?s?(\(s\))? ?(\:|\()? ?(see|from)? ?" +
                                                         regAlternativeTableTitles + @" (below|b\u0435low|abov◄|now|give|follow|on|to\scolum|in\sthe|place\sof)" +
                                                         "|" + regAlternativeTableTitles + @" above",
                                    RegexOptions.IgnoreCase);
                                var illusto = regillus.Matches(gatherData.arrParagraphStrings[paraCountGatherTable]);

                                foreach (Match illust in illusto)
                                {
                                    // Only a match that begins within the first three characters
                                    // sets the flag, and once set it is never cleared here.
                                    if (illust.Index < 3)
                                    {
                                        arrBlnIllustrates[paraCountGatherTable] = true;
                                    }
                                }
                            }
                        }
                    }
                        catch (Exception ex)
                        {
                            // The counter was already advanced for this node, so later paragraphs
                            // keep their indexes after a logged failure.
                            _logger.LogDebug(ex);
                        }

                }
            }
            catch (Exception ex)
            {
                // Reached only for failures outside the per-node try, such as counting the nodes
                // or tracking progress, and the remaining nodes are not visited.
                _logger.LogCritical(ex);
            }
        }
    }
}
