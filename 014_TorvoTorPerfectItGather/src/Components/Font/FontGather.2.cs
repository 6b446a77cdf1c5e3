/*
 * Reads font and layout details for one paragraph out of an Aspose.Words document. FontStyles
 * picks alignment and first-line indent, or run-level font details, according to the paragraph's
 * ExpectedType. GetFontData walks the paragraph's direct child nodes and tracks whether it is
 * inside a field. It picks a "first" run at or past a character offset and a later "normal" run,
 * then passes both fonts to the single-style checker. When the paragraph is not judged
 * single-style, it sets the paragraph's ExpectedType to NoMatch, which FontStyles turns into an
 * empty FontInformation if it runs afterwards.
 */
using System;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Fields;
using Aspose.Words.Markup;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Extensions;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Gather.Extensions;
using LanguageExt;
using NodeType = Aspose.Words.NodeType;

namespace TorvoTor.PerfectIt.Gather.Components.Font
{
    public class FontGather
        : IFontGather
    {
        private readonly IFontStyleChecker _fontStyleChecker;
        /// <summary>
        /// GetFontData uses this to turn the first and normal run fonts into the result font and
        /// the single-style flag.
        /// </summary>
        private readonly ISingleStyleChecker _singleStyleChecker;

        public FontGather(
            IFontStyleChecker fontStyleChecker,
            ISingleStyleChecker singleStyleChecker
        )
        {
            _singleStyleChecker = singleStyleChecker;
            _fontStyleChecker = fontStyleChecker;
        }

        /// <summary>
        /// Wires the concrete checkers directly, for callers without dependency injection.
        /// </summary>
        [Obsolete("This constructor will be removed once Gather contains a DI container.")]
        public FontGather()
            : this(new FontStyleChecker(), new SingleStyleChecker())
        {
        }

        /// <summary>
        ///     EXTRACT FONT STYLES
        /// </summary>
        public FontInformation FontStyles(
            GatherParagraph paragraph,
            int paraNumber,
            GatherData gatherData,
            Paragraph para,
            DocumentTextByParagraphResults results,
            FontInformation font,
            ref int intFirstLineIndent)
        {
            // ExpectedType values with no matching case return the incoming font unchanged and
            // leave intFirstLineIndent as it was.
            switch (paragraph.ExpectedType)
            {
                case (int)GatherParagraphTypes.TextParagraph:
                    font = font.With(x =>
                    {
                        x.Justification = (int)para.ParagraphFormat.Alignment;
                    });
                    // The indent is truncated to an int, so 18.5 points becomes 18.
                    intFirstLineIndent = (int)para.ParagraphFormat.FirstLineIndent;

                    break;
                // Any ExpectedType of 100 or more shares the title branch, but only those types
                // copy the style flags and stop after the first run.
                case int expectedType when expectedType >= 100:
                case (int)GatherParagraphTypes.TitleParagraph:
                case (int)GatherParagraphTypes.TableTitleParagraph:
                    // The search is not deep, so runs nested inside smart tags or other inline
                    // containers are not visited.
                    foreach (var run in para.GetChildNodes(NodeType.Run, false).Filter<Aspose.Words.Run>())
                    {
                        var fontAspose = run.Font;
                        int intRunSize = (int)fontAspose.Size;

                        // For title types each run overwrites FontName and size, so the last
                        // direct run wins. A run in Arial 14 followed by one in Times 12 leaves
                        // Times and 12.
                        paragraph.FontName = fontAspose.Name;
                        font = font.With(x =>
                        {
                            x.Justification = (int)para.ParagraphFormat.Alignment;
                        });
                        // A size of 100 or more is ignored, and the previous size is kept.
                        if (intRunSize < 100)
                            font = font.With(x =>
                            {
                                x.Size = intRunSize;
                            });
                        if (paragraph.ExpectedType >= 100)
                        {
                            font = font.With(x =>
                            {
                                x.Bold = fontAspose.Bold;
                                x.Italics = fontAspose.Italic;
                                x.Underline = fontAspose.Underline == 0 ? 0 : 1;
                                x.AllCaps = fontAspose.AllCaps;
                                x.SmallCaps = fontAspose.SmallCaps;
                            });
                            break;
                        }
                    }
                    break;
                case (int)GatherParagraphTypes.NoMatch:
                    // Any font passed in is discarded and a default FontInformation is returned.
                    font = new FontInformation();
                    break;
            }

            return font;
        }

        /// <summary>
        /// For these document coordinates, get all the relevant styling information for the paragraph.
        /// </summary>
        public FontInformation GetFontData(
            Document document,
            GatherParagraph paragraph,
            Paragraph para,
            FontInformation font,
            DocumentTextByParagraphResults results,
            int paraNumber,
            int locateFirstChar,
            int lngWordsPerParaA,
            bool fnBytInTable,
            bool isCertainlyNotSplit,
            out bool singleStyleForParagraph)
        {
            // Fresh runs owned by the document stand in when no child run gets picked, so the Font
            // reads below always have a run to use.
            var runFirst = new Aspose.Words.Run(document);
            var runNormal = new Aspose.Words.Run(document);
            var blnFormatBold = false;
            var blnFormatNormal = false;
            var blnParaField = false;
            var intTotal = 0;
            var strText = para.Range.Text.Trim();
            // The value derived from the whitespace-split words becomes the length threshold that
            // CalculateDefaultValidityOfRun checks.
            var intMaxLen = strText.Split().MaximumNumberOfCharacters();
            // Counts the children seen so far. CalculateDefaultValidityOfRun compares it with the
            // full child count to tell whether the current node is the last one.
            var intParaChildNodesCount = 0;

            foreach (Node paraChild in para.GetChildNodes(NodeType.Any, false))
            {
                intParaChildNodesCount++;

                if (paraChild.IsValid())
                {
                    // Field start and separator markers switch field mode on, and a field end
                    // switches it off. The markers themselves never add to intTotal.
                    switch (paraChild.NodeType)
                    {
                        case NodeType.FieldStart:
                        case NodeType.FieldSeparator:
                            blnParaField = true;
                            continue;

                        case NodeType.FieldEnd:
                            blnParaField = false;
                            continue;
                    }

                    var (skip, updatedParaField) = CheckIntegrityOfField(paraChild, blnParaField);

                    blnParaField = updatedParaField;

                    if (skip)
                        continue;

                    // All five returned values are fed back in on the next iteration, so the
                    // search state carries across the child nodes.
                    var (pSkip, pRun, pBlnFormatBold, pRunNormal, pIntTotal) = GenerateParagraphFormat(
                        para,
                        locateFirstChar,
                        blnFormatBold,
                        paraChild,
                        intMaxLen,
                        strText,
                        intParaChildNodesCount,
                        intTotal,
                        runFirst,
                        blnFormatNormal,
                        runNormal);


                    blnFormatBold = pBlnFormatBold;
                    runFirst = pRun;
                    // The first tuple element carries the updated blnFormatNormal, not a skip
                    // decision.
                    blnFormatNormal = pSkip;
                    runNormal = pRunNormal;
                    intTotal = pIntTotal;
                }
            }

            // If no normal run was found, both fonts come from the same run, so the checker
            // compares a font with itself.
            if (!blnFormatNormal)
                runNormal = runFirst;

            para.Runs.Cast<Aspose.Words.Run>();

            var docRunFirst = runFirst.Font;
            var docRunNormal = runNormal.Font;
            var tempFontR = docRunFirst.ToGatherFont();
            var tempFont2R = docRunNormal.ToGatherFont();

            (font, singleStyleForParagraph) = _singleStyleChecker.CheckSingleStyleForParagraph(
                lngWordsPerParaA,
                fnBytInTable,
                tempFontR,
                tempFont2R
            );

            // Size comes from the first run only; sizes of 100 or more become 0.
            var intTempSize = (int)docRunFirst.Size;
            font = font.With(x =>
            {
                x.Size = intTempSize < 100 ? intTempSize : 0;
            });

            // When the caller knows the paragraph is not split, single style is forced to true
            // whatever the checker said.
            if (isCertainlyNotSplit && !singleStyleForParagraph)
                singleStyleForParagraph = true;

            if (!singleStyleForParagraph)
                paragraph.ExpectedType = (int)GatherParagraphTypes.NoMatch;

            return font;
        }

        /// <summary>
        /// Works in two phases. Until a first run is found, it adds up text lengths to locate the
        /// run reaching locateFirstChar. After that, it tests each non-empty run as a candidate
        /// normal run.
        /// </summary>
        private static (bool skip, Aspose.Words.Run runFirstOut, bool blnFormatBoldOut, Aspose.Words.Run runNormalOut, int intTotal) GenerateParagraphFormat(
            Paragraph para,
            int locateFirstChar,
            bool blnFormatBold,
            Node paraChild,
            int intMaxLen, 
            string strText,
            int intParaChildNodesCount,
            int intTotal,
            Aspose.Words.Run runFirst, 
            bool blnFormatNormal,
            Aspose.Words.Run runNormal)
        {
            // Example: with locateFirstChar 5 and runs "Hi " (3) then "there" (5), the total goes
            // 3 and then 8, so "there" becomes runFirst. With locateFirstChar 0, the first run
            // qualifies even if it is empty.
            if (blnFormatBold == false)
            {
                if (paraChild is Aspose.Words.Run run)
                {
                    intTotal += paraChild.Range.Text.Length;
                    if (intTotal >= locateFirstChar)
                    {
                        runFirst = run;
                        blnFormatBold = true;
                    }
                }
                else if (paraChild is SmartTag smartTag)
                {
                    intTotal += paraChild.Range.Text.Length;
                    if (intTotal >= locateFirstChar)
                    {
                        // If FirstInComposite yields nothing, blnFormatBold stays false and the
                        // search goes on with later children. The smart tag's length is already in
                        // intTotal either way.
                        var (newBlnFormatBold, newRunFirst) = smartTag
                            .FirstInComposite<SmartTag, Aspose.Words.Run>()
                            .Match(
                                Some: some => (true, some),
                                None: () => (false, runFirst)
                            );

                        blnFormatBold = newBlnFormatBold;
                        runFirst = newRunFirst;
                    }
                }
            }
            else
            {
                // In this phase only non-empty runs are examined, and other node types add nothing
                // to intTotal.
                if (paraChild is Aspose.Words.Run run1 && run1.Range.Text.Length > 0)
                {
                    var skip = CalculateDefaultValidityOfRun(
                        para,
                        intMaxLen,
                        intTotal,
                        run1,
                        strText,
                        blnFormatNormal,
                        intParaChildNodesCount
                    );

                    if (skip)
                    {
                        intTotal += run1.Range.Text.Length;
                        // Whitespace-only runs still advance intTotal but never become runNormal.
                        // A later run that also passes replaces the earlier one.
                        if (!string.IsNullOrEmpty(run1.Range.Text.Trim()))
                        {
                            runNormal = run1;
                            blnFormatNormal = true;
                        }
                    }
                }
            }

            return (blnFormatNormal, runFirst, blnFormatBold, runNormal, intTotal);
        }

        /// <summary>
        /// A run inside field mode goes to FieldMarkCheck. A node outside field mode that reports
        /// InField is skipped and switches field mode on. Anything else is processed, and the field
        /// state is left unchanged.
        /// </summary>
        private static (bool skip, bool blnParaField) CheckIntegrityOfField(Node paraChild, bool blnParaField)
            => paraChild is Aspose.Words.Run && blnParaField
                    ? FieldMarkCheck(paraChild, blnParaField)
                    : !blnParaField && paraChild.InField()
                    ? (skip: true, blnParaField: true)
                    : (false, blnParaField);

        /// <summary>
        /// Field mode, and skipping, continue only when the next sibling is a field marker. The
        /// last child, or one followed by anything else, leaves field mode and is processed.
        /// </summary>
        private static (bool skip, bool blnParaField) FieldMarkCheck(Node paraChild, bool blnParaField)
        {
            if (paraChild.NextSibling == null)
                blnParaField = false;
            else
                blnParaField = paraChild.NextSibling.IsFieldMarker();

            return (blnParaField, blnParaField);
        }

        /// <summary>
        /// Returns true unless every nested condition holds. Example: with intMaxLen 6, intTotal 4
        /// and run "ab", the sums 6 and 6 both reach 6, the length is 2 (at most 50), and 4 is not
        /// above 10, so the length ≤ 2 test makes it false.
        /// </summary>
        private static bool CalculateDefaultValidityOfRun(
            Paragraph para,
            int intMaxLen,
            int intTotal,
            Aspose.Words.Run runTemp,
            string strPara,
            bool blnFormatNormal,
            int intParaChildNodesCount
        )
        {
            var result = true;

            var runTempText = runTemp.Range.Text;
            var runTempTextTrim = runTempText.Trim();

            if (intMaxLen != 0 && intTotal + runTemp.Range.Text.Length >= intMaxLen)
            {
                if (intTotal + runTempTextTrim.Length >= intMaxLen)
                {
                    if (runTemp.Range.Text.Length <= 50)
                    {
                        // A run that starts past 10 characters and before the paragraph's midpoint
                        // stays valid. With a length of 100 and intTotal 20, since 20 < 80 the
                        // result is true.
                        if (!(intTotal > 10 & intTotal < strPara.Length - intTotal))
                        {
                            // A different count means the current child is not the paragraph's
                            // last direct child.
                            if (blnFormatNormal || runTemp.Range.Text.Length <= 2 ||
                                intParaChildNodesCount !=
                                para.GetChildNodes(NodeType.Any, false).Count
                            )
                            {
                                result = false;
                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}
