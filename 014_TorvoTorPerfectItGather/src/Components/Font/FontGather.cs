/*
 * Derives a paragraph's font information from its Aspose.Words child nodes. GetFontData walks the
 * direct children and skips field content. It picks a first run at a character offset and a later
 * run with visible text as the last run, and the injected single-style checker merges their fonts.
 * When no single style results, the paragraph is marked type 4. FontStyles then branches on that
 * ExpectedType to read alignment and indent, read run fonts, or reset the font.
 */
using System;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Markup;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.Gather.Extensions;

namespace TorvoTor.PerfectIt.Gather.Components.Font
{
    public class FontGather : IFontGather
    {
        private readonly IFontStyleChecker _fontStyleChecker;

        private readonly ISingleStyleChecker _singleStyleChecker;

        public FontGather(IFontStyleChecker fontStyleChecker, ISingleStyleChecker singleStyleChecker)
        {
            _singleStyleChecker = singleStyleChecker;
            _fontStyleChecker = fontStyleChecker;
        }

        /// <summary>
        /// Builds the default checkers itself and chains to the injecting constructor.
        /// </summary>
        [Obsolete("This constructor will be removed once Gather contains a DI container.")]
        public FontGather() : this(new FontStyleChecker(), new SingleStyleChecker())
        {
        }

        public FontInformation FontStyles(Core.Gather.GatherParagraph paragraph, int paraNumber,
            Core.DataTypes.GatherData gatherData, Paragraph para,
            DocumentTextByParagraphResults results,
            FontInformation font, ref int intFirstLineIndent)
        {
            // Only types 0, 4, 6, 12 and 100 or more change anything; other types return font as
            // passed and leave intFirstLineIndent untouched.
            var expectedType = paragraph.ExpectedType;
            if (expectedType == 0)
            {
                font = font.With(x => x.Justification = (int)para.ParagraphFormat.Alignment);
                // Truncated to whole points, so 18.7 becomes 18.
                intFirstLineIndent = (int)para.ParagraphFormat.FirstLineIndent;
            }
            else if (expectedType >= 100 || expectedType == 12 || expectedType == 6)
            {
                font = GetDefaultFontInformation(para, paragraph, font);
            }
            else if (expectedType == 4)
            {
                // Type 4 is what GetFontData sets when there is no single style, so those
                // paragraphs get a fresh FontInformation.
                font = new FontInformation();
            }

            return font;
        }

        public FontInformation GetFontData(Document document, Core.Gather.GatherParagraph paragraph,
            Paragraph para, FontInformation font, DocumentTextByParagraphResults results, int paraNumber,
            int locateFirstChar, int lngWordsPerParaA, bool fnBytInTable, bool isCertainlyNotSplit,
            out bool singleStyleForParagraph)
        {
            // Placeholder runs that are not in the paragraph; if no child qualifies as first, this
            // run's font is the one converted and sized below.
            var fntFirst = new Run(document);
            var fntLast = new Run(document);
            bool settingFirst = false;
            bool settingLast = false;
            bool inField = false;
            int charactersSoFar = 0;
            var paragraphText = para.Range.Text.Trim();
            var maximumNumberOfContinuousCharactersInAnyWordInTheParagraph =
                (paragraphText.Split().MaximumNumberOfCharacters());
            // Counts every child visited, including skipped ones, so RunNodeIsValid can recognise
            // the final child.
            var runsSoFar = 0;
            foreach (var node in para.GetChildNodes(NodeType.Any, false))
            {
                runsSoFar++;
                if (node.IsValid() == false)
                {
                    continue;
                }

                // Field start and separator enter field mode and field end leaves it, so field
                // runs are not taken as first or last.
                if (node.NodeType == NodeType.FieldStart || node.NodeType == NodeType.FieldSeparator)
                {
                    inField = true;
                    continue;
                }

                if (node.NodeType == NodeType.FieldEnd)
                {
                    inField = false;
                    continue;
                }

                (bool shouldContinue, bool updatedInField) = InitialCheckComplete(node, inField);
                // The updated flag must be kept for later nodes even when this node is skipped.
                inField = updatedInField;
                if (shouldContinue)
                {
                    continue;
                }


                (settingFirst, fntFirst, settingLast, fntLast, charactersSoFar) = CheckFont(para, locateFirstChar, settingFirst, node, maximumNumberOfContinuousCharactersInAnyWordInTheParagraph, paragraphText, runsSoFar, charactersSoFar, fntFirst, settingLast, fntLast);

            }

            // With no qualifying later run, the first run doubles as last.
            if (!settingLast)
            {
                fntLast = fntFirst;
            }

            var fontObjFirst = fntFirst.Font;
            var fontObjLast = fntLast.Font;

            var firstFont = fontObjFirst.ToGatherFont();
            var lastFont = fontObjLast.ToGatherFont();

            (font, singleStyleForParagraph) = _singleStyleChecker.CheckSingleStyleForParagraph(
                lngWordsPerParaA, fnBytInTable,
                firstFont, lastFont);

            var fontSize = (int)fontObjFirst.Size;

            // Size comes from the first run only: 11.5 gives 11, and 120 gives 0.
            font = font.With(x => x.Size = fontSize < 100 ? fontSize: 0);

            // This also prevents the type 4 marking below.
            if (isCertainlyNotSplit && singleStyleForParagraph == false)
            {
                singleStyleForParagraph = true;
            }

            if (singleStyleForParagraph == false)
            {
                paragraph.ExpectedType = 4;
            }

            return font;
        }

        #region Helper Functions
        /// <summary>
        /// Returns the search state as a tuple. Until a first run is chosen, Run and SmartTag
        /// lengths are summed, and the node whose running total reaches locateFirstChar becomes
        /// first. With offset 5 and runs of 3 and 4 characters, the second run is first. A SmartTag
        /// supplies its first inner Run, or leaves the search open if it has none.
        /// </summary>
        private static (bool, Run, bool, Run, int) CheckFont(Paragraph paragraph, int locateFirstChar, bool settingFirst, Node node, int maximumContinuousNumberOfCharactersInWord, string paragraphText, int runsSoFar, int charactersSoFar, Run fntFirst, bool settingLast, Run fntLast)
        {
            if (settingFirst == false)
            {
                if (node is Run runNode)
                {
                    charactersSoFar += node.Range.Text.Length;
                    if (charactersSoFar >= locateFirstChar)
                    {
                        fntFirst = runNode;
                        settingFirst = true;
                    }
                }
                else if (node is SmartTag smartTag)
                {
                    charactersSoFar += node.Range.Text.Length;
                    if (charactersSoFar >= locateFirstChar)
                    {
                        (settingFirst, fntFirst) = smartTag
                            .FirstInComposite<SmartTag, Run>().Match(
                                Some: run => (true, run),
                                None: () => (false, fntFirst));
                    }
                }
            }
            else if (node is Run lastNode && lastNode.Range.Text.Length > 0 && RunNodeIsValid(paragraph, maximumContinuousNumberOfCharactersInWord, charactersSoFar, lastNode, paragraphText, settingLast, runsSoFar))
            {
                // Each accepted run with visible text replaces the last run, so the final accepted
                // one wins.
                charactersSoFar += lastNode.Range.Text.Length;
                if (!string.IsNullOrEmpty(lastNode.Range.Text.Trim()))
                {
                    fntLast = lastNode;
                    settingLast = true;
                }
            }

            return (settingFirst, fntFirst, settingLast, fntLast, charactersSoFar);
        }

        /// <summary>
        /// Returns (skip, inField). Inside a field, a Run is skipped only while its next sibling is
        /// a field marker, and other Runs end field mode. Non-Run nodes are never skipped. Outside
        /// a field, a node whose InField check is true starts field mode and is skipped.
        /// </summary>
        private static (bool, bool) InitialCheckComplete(Node node, bool inField)
        {
            bool continueOuter = false;
            if (inField)
            {
                if (node is Run)
                {
                    if (node.NextSibling == null)
                    {
                        inField = false;
                    }
                    else
                    {
                        if (node.NextSibling.IsFieldMarker())
                        {
                            continueOuter = true;
                        }
                        else
                        {
                            inField = false;
                        }
                    }
                }
            }
            else
            {
                if (node.InField())
                {
                    inField = true;
                    continueOuter = true;
                }
            }

            return (continueOuter, inField);
        }

        /// <summary>
        /// The locateFirstChar parameter receives GetFontData's MaximumNumberOfCharacters value,
        /// not the first-run offset; any one check below accepts the run.
        /// </summary>
        private static bool RunNodeIsValid(Paragraph paragraph, int locateFirstChar, int charactersSoFar, Node node, string paragraphText, bool settingLast, int runsSoFar)
        {
            // Threshold 8, 3 characters so far and a 2-character run: 5 < 8, so the run is
            // accepted.
            if (locateFirstChar == 0 || charactersSoFar + node.Range.Text.Length < locateFirstChar)
            {
                return true;
            }

            var nodeText = node.Range.Text.Trim();
            if (charactersSoFar + nodeText.Length < locateFirstChar)
            {
                return true;
            }
            if (node.Range.Text.Length > 50)
            {
                return true;
            }
            // Accepts runs past the first 10 characters that start before the midpoint: in 100
            // characters, 30 passes because 30 < 70.
            if (charactersSoFar > 10 & charactersSoFar < paragraphText.Length - charactersSoFar)
            {
                return true;
            }
            if (!settingLast && node.Range.Text.Length > 2 && runsSoFar == paragraph.GetChildNodes(NodeType.Any, false).Count)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For type 100 or more, only the first Run is used, with underline reduced to 0 or 1.
        /// Otherwise every Run is visited, so FontName ends with the last run's name and size with
        /// the last run under 100. With no Runs, font is returned unchanged.
        /// </summary>
        private FontInformation GetDefaultFontInformation(Paragraph para,
            Core.Gather.GatherParagraph paragraph, FontInformation font)
        {
            foreach (var run in para.GetChildNodes(NodeType.Any, false).Filter<Run>())
            {
                var localFont = run.Font;
                var intFontSize = (int)localFont.Size;
                paragraph.FontName = localFont.Name;
                font = font.With(x => x.Justification = (int)para.ParagraphFormat.Alignment);

                if (intFontSize < 100)
                {
                    font = font.With(x => x.Size = intFontSize);
                }

                if (paragraph.ExpectedType >= 100)
                {
                    font = font.With(x =>
                    {
                        x.Bold = localFont.Bold;
                        x.Italics = localFont.Italic;
                        x.Underline = (localFont.Underline != 0) ? 1 : 0;
                        x.AllCaps = localFont.AllCaps;
                        x.SmallCaps = localFont.SmallCaps;
                    });
                    break;
                }
            }

            return font;
        }
        #endregion
    }
}
