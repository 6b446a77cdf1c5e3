/*
 * Records table and border facts for one paragraph on the GatherParagraph given at construction.
 * GatherTables marks cell paragraphs with a word count and PlaceInTable, or marks bordered
 * paragraphs outside tables. CheckTable works out the 1-based row and column and opens a new
 * GatherTable at row 1, column 1 when the previous paragraph's FirstLastParagraphInTable is 0. It
 * also raises the table's highest row and column and turns cell shading into a background value
 * capped at 32000. The table count and the colour-checked table number persist across paragraphs
 * in the ref results object.
 */
using System;
using System.Drawing;
using System.Linq;
using Aspose.Words;
using TorvoTor.PerfectIt.Core.Gather;
using Aspose.Words.Tables;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.Gather.Domain;
using LanguageExt;

namespace TorvoTor.PerfectIt.Gather.Components.Table
{
    public class TableGather : ITableGather
    {
        private readonly GatherData gatherData;
        private readonly GatherParagraph currentParagraph;
        private readonly int paragraphNumber;

        public TableGather(GatherData gatherData, int paragraphNumber, GatherParagraph currentParagraph)
        {
            this.currentParagraph = currentParagraph;
            this.gatherData = gatherData;
            this.paragraphNumber = paragraphNumber;
        }

        public bool InTable(Paragraph para)
        {
            var inTable = para.IsInCell;
            return inTable;
        }

        public bool GatherTables(Paragraph para, string paraText)
        {
            var retVal = false;
            if (InTable(para))
            {
                retVal = true;
                currentParagraph.RangeCountWords = TextAdjuster.CountWordsLikeRangeUpToFive(paraText);

                currentParagraph.PlaceInTable = 1;
            }
            else // catch table borders
            {
                BorderCollection paragraphFormatBorders = para.ParagraphFormat.Borders;

                if (InBorder(paragraphFormatBorders))
                {
                    BorderFormat(para);
                }
            }
            return retVal;
        }

        public bool InBorder(BorderCollection paragraphFormatBorders)
        {
            // A border counts when its style is not None and it is either a single line or a
            // colour other than white or transparent, so a white double line does not count.
            return paragraphFormatBorders.LineStyle != LineStyle.None && 
                   (paragraphFormatBorders.LineStyle == LineStyle.Single || 
                    !paragraphFormatBorders.Color.IsWhiteOrTransparent());
        }

        void BorderFormat(Paragraph x)
        {
            // InABorder is always set for a bordered paragraph, while BorderColour is set only
            // when the shading background is not white.
            currentParagraph.InABorder = 1;

            if (x.ParagraphFormat.Shading.BackgroundPatternColor != Color.White)
            {
                currentParagraph.BorderColour = true;
            }
        }

        /// <summary>
        /// The currentParagraph parameter is used for the type check and the TableNoAndHeading
        /// entries, while FillInCellInfo and CalculateShadingInfo write to the instance captured at
        /// construction. Type 16 paragraphs and paragraphs outside tables return (0, 0) and leave
        /// the refs untouched.
        /// </summary>
        public CellLocation CheckTable(GatherParagraph previousParagraph, GatherParagraph currentParagraph, GatherTables tables, Paragraph para, 
            bool inTable, ref DocumentTextByParagraphResults results, ref int backgroundTableColor, ref bool isFirstParaInFirstCellInTable)
        {
            var currentRow = 0;
            var currentColumn = 0;

            if (inTable && currentParagraph.ExpectedType != 16)
            {
                var cell = GetCellInfo(para);
                // If the cell cannot be located, (0, 0) is used, which StartOfTable never treats
                // as a start, so the paragraph joins the last table.
                var location = cell.Match(_ => _, () => new CellLocation(0, 0));
                FillInCellInfo(location);
                currentRow = location.Row;
                currentColumn = location.Column;

                GatherTable table;
                if (StartOfTable(location, previousParagraph))
                {
                    isFirstParaInFirstCellInTable = true;
                    results.CountCurrentTable = results.CountCurrentTable + 1;
                    table = tables.Next();
                    table.LowerBound = paragraphNumber;
                }
                else
                {
                    isFirstParaInFirstCellInTable = false;
                    table = tables.Last();
                }
                if (currentRow > table.HighestRow)
                {
                    table.HighestRow = currentRow;
                }

                if (currentColumn > table.HighestColumn)
                {
                    table.HighestColumn = currentColumn;
                }

                bool firstParaInTable = false;
                if (isFirstParaInFirstCellInTable)
                {
                    firstParaInTable = true;
                }
                else if (paragraphNumber > 1 && previousParagraph.FirstLastParagraphInTable == 2)
                {
                    firstParaInTable = true;
                }

                currentParagraph.TableNoAndHeading[1] = results.CountCurrentTable;
                currentParagraph.TableNoAndHeading[6] = table.LowerBound;

                int shade = 0;
                // Shading is read for a table's first paragraph, and then for every paragraph of a
                // table whose first paragraph had non-zero shading, because only that case records
                // the table in CheckColorForTable.
                if (firstParaInTable || (results.CheckColorForTable == results.CountCurrentTable))
                {
                    shade = CheckTableColours(para);

                    if (firstParaInTable && shade != 0)
                    {
                        results.CheckColorForTable = results.CountCurrentTable;
                    }
                }

                // Values above 32000 are capped, while negative ARGB totals pass through
                // unchanged; white's ARGB of -1 stays -1.
                backgroundTableColor = shade < 32000 ? shade : 32000;              
            }

            return new CellLocation(currentRow, currentColumn);
        }

        int CheckTableColours(Paragraph x)
        {
            var retVal = 0;

            // Returns 0 when the parent node is not a Cell.
            if (x.ParentNode is Cell para)
            {
                var y = para.CellFormat.Shading;
                retVal = CalculateShadingInfo(y);
            }

            return retVal;
        }

        int CalculateShadingInfo(Shading x)
        {
            var retVal = 0;
            // Adds the background ARGB, the foreground ARGB and the texture index, skipping
            // colours whose Name is "0". Any non-zero total marks the paragraph as a coloured
            // cell.
            if (x.BackgroundPatternColor.Name != @"0")
            {
                retVal = x.BackgroundPatternColor.ToArgb();
            }
            if (x.ForegroundPatternColor.Name != @"0")
            {
                retVal = retVal + x.ForegroundPatternColor.ToArgb();
            }
            if (x.Texture != TextureIndex.TextureNone)
            {
                var lngTexture = (int)x.Texture;
                retVal = retVal + lngTexture;
            }
            if (retVal != 0)
            {
                currentParagraph.ColouredCell = true;
            }
            return retVal;
        }

        Option<CellLocation> GetCellInfo(Paragraph x)
        {
            Option<CellLocation> retVal = Option<CellLocation>.None;
            try
            {
                // Adds 1 to the row index within the table and the cell index within its row, so
                // the first cell is (1, 1). Any exception yields None.
                if (x.ParentNode is Cell testCell)
                {
                    Row testRow = testCell.ParentRow;
                    retVal = new CellLocation(testRow.ParentTable.IndexOf(testRow) + 1, 
                        testCell.ParentNode.IndexOf(testCell) + 1);
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return retVal;
        }

        private void FillInCellInfo(CellLocation cell)
        {
            // Entries 4 and 5 mirror row and column, while CheckTable sets entries 1 and 6.
            currentParagraph.TableNoAndHeading[4] = cell.Row;
            currentParagraph.TableNoAndHeading[5] = cell.Column;
            currentParagraph.RowNumber = cell.Row;
            currentParagraph.ColumnNumber = cell.Column;
        }

        public bool StartOfTable(CellLocation cell, GatherParagraph previousParagraph)
        {
            // A table starts only at cell (1, 1) when the previous paragraph's
            // FirstLastParagraphInTable is 0.
            return previousParagraph.FirstLastParagraphInTable == 0 && cell.Row == 1 && cell.Column == 1;
        }
    }
}
