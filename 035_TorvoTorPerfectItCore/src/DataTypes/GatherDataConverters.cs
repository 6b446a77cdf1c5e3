/*
 * Converts between a Draft and the array-based GatherData, in both directions, and maps text block
 * types to and from integer expected-type codes. ToDraft walks the paragraph arrays by index and
 * builds one TextChunk per paragraph, with markers and paragraph metadata attached, plus a bag
 * that holds the document-level values. ToLegacyGatherData reverses this. It slices the draft on
 * TextBlockMarker, appends an empty slice when the last one has text, allocates fresh arrays and
 * fills them slot by slot, taking most values from the paragraph metadata. ExpectedTypeFor and
 * ParagraphTypeFor are inverse lookups, so a code that ToDraft reads comes back unchanged.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;
using DraftModel = TorvoTor.PerfectIt.DataTypes.DraftModel;
using Tables = TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public static class GatherDataConverters
    {
        /// <summary>
        /// Builds a Draft whose chunks line up one-to-one, by index, with the entries of
        /// arrExpectedParaTypes; every other paragraph array is read at the same index k.
        /// </summary>
        [SuppressMessage("ReSharper", "SuggestBaseTypeForParameter")]
        public static Draft ToDraft(this GatherData gatherData)
        {
            var chunks = Seq<TextChunk>();
            // Row k of this jagged table-number array becomes that paragraph's
            // TableNumberAndHeading; the null-conditional read below copes with a null result.
            var tableNumsAndHeadings = gatherData.arrTableNoAndHeading.ToJaggedArray();

            // With no expected-type array there are no paragraphs, so the result is Draft.Empty,
            // without even the document-level metadata.
            if (gatherData.arrExpectedParaTypes == null)
            {
                return Draft.Empty;
            }

            // The expected-type array alone sets the paragraph count; ElementAtOrDefault gives 0,
            // false or null for any other array that is shorter, so a missing entry is never an
            // index error.
            for (var k = 0; k < gatherData.arrExpectedParaTypes.Length; k++)
            {
                //Get the expected type for the paragraph
                var thisParaExpType = ParagraphTypeFor(gatherData.arrExpectedParaTypes.ElementAtOrDefault(k));
                // TextChunk.FromNullableText lets a missing paragraph string still produce a
                // chunk, so chunk positions stay aligned with k.
                var thisParaString = TextChunk.FromNullableText(gatherData.arrParagraphStrings.ElementAtOrDefault(k));
                // A null font name becomes None rather than Some(null), matching the IfNoneUnsafe
                // conversion back to null in SlicesToGatherData.
                var thisFontName = gatherData.arrStringFontName.ElementAtOrDefault(k) is { } v ? Some(v) : None;
                
                // Arguments are positional; arrays read through ?. may be null as a whole, and
                // then fall back to 0, false or null for every paragraph.
                var metadata = ParagraphMetadata.Empty.With(
                    gatherData.arrBlnBoldBullet.ElementAtOrDefault(k),
                    gatherData.arrBlnColouredCell.ElementAtOrDefault(k),
                    gatherData.arrBlnNumbersInTable.ElementAtOrDefault(k),
                    gatherData.arrBorderColour.ElementAtOrDefault(k),
                    gatherData.arrBulletFormat.ElementAtOrDefault(k),
                    gatherData.arrColumnNumber.ElementAtOrDefault(k),
                    gatherData.arrFigurePoints.ElementAtOrDefault(k),
                    gatherData.arrHeaderNumbers.ElementAtOrDefault(k),
                    gatherData.arrIntSignsOfReference.ElementAtOrDefault(k),
                    gatherData.arrLngInABorder.ElementAtOrDefault(k),
                    gatherData.arrLngParaStop.ElementAtOrDefault(k),
                    gatherData.arrLngParaTableCell.ElementAtOrDefault(k),
                    gatherData.arrLngRangeEnd?.ElementAtOrDefault(k) ?? 0,
                    gatherData.arrLngTypeOfCharacter.ElementAtOrDefault(k),
                    gatherData.arrOutsideBorder?.ElementAtOrDefault(k) ?? false,
                    gatherData.arrParaPunctuationCode.ElementAtOrDefault(k),
                    gatherData.arrPlaceInTable.ElementAtOrDefault(k),
                    gatherData.arrRowNumber.ElementAtOrDefault(k),
                    gatherData.arrSimpleHeadingCase.ElementAtOrDefault(k),
                    thisFontName,
                    gatherData.arrTrackGraphics?.ElementAtOrDefault(k) ?? 0,
                    gatherData.arrStrFirstForBullets?.ElementAtOrDefault(k),
                    gatherData.arrExpectedParaTypesTestSpecific?.ElementAtOrDefault(k),
                    gatherData.arrIntRangeCountWords?.ElementAtOrDefault(k),
                    gatherData.WordCountInEachParaFromSplit?.ElementAtOrDefault(k),
                    gatherData.arrStrFirstWordsSplit?.ElementAtOrDefault(k),
                    null,
                    gatherData.arrStrUcaseFirstWordsSplit?.ElementAtOrDefault(k),
                    tableNumsAndHeadings?.ElementAtOrDefault(k) is { } row ? row.ToSeq() : null);
                
                // Each chunk gets a fresh TextBlockMarker, the marker type that
                // GetSlices<TextBlockMarker> slices on in the reverse direction. The punctuation
                // code and indent level are kept both as markers and in the metadata, and the
                // reverse conversion reads the marker copies.
                thisParaString = thisParaString
                    .WithTextBlockType(thisParaExpType)
                    .WithMarker(TextBlockMarker.New())
                    .WithMarker(PunctuationCode.New(gatherData.arrParaPunctuationCode.ElementAtOrDefault(k)))
                    .WithMarker(IndentLevel.New(gatherData.arrLngParaStop.ElementAtOrDefault(k)))
                    .WithParagraphMetadata(metadata);
                
                chunks = chunks.Add(thisParaString);
            }

            // Optional turns a null footnote-and-endnote text into None; ToLegacyGatherData turns
            // None back into null.
            var documentMetadata = DocumentMetadata.New(
                gatherData.DelimitedTextOfRefs,
                gatherData.DocumentText,
                gatherData.intNumberOfTablesInDoc,
                gatherData.NodeIsParagraph,
                Optional(gatherData.FootnoteAndEndnoteText));

            var metadataBag = Metadata.Empty.Put(documentMetadata);

            // The VSTO text is stored only when present, so a draft may lack a VstoDocumentText
            // entry, and the reverse conversion then yields null.
            if (gatherData.VSTODocumentText != null)
            {
                var vsto = VstoDocumentText.New(gatherData.VSTODocumentText);
                metadataBag = metadataBag.Put(vsto);
            }

            return new Draft(chunks.Freeze(), metadataBag);
        }

        /// <summary>
        /// The reverse of ToDraft: the paragraph arrays come from the slices, the document values
        /// from the draft's DocumentMetadata and VstoDocumentText.
        /// </summary>
        public static GatherData ToLegacyGatherData(this Draft draft)
        {
            // The slice list ends with an empty slice whenever the last paragraph has text, which
            // the array sizes in AllocateArrays rely on.
            var gatherData = draft.GetSlicesWithTrailingEmpty().SlicesToGatherData();
            var documentMetadata = draft.DocumentMetadata();
            gatherData.DelimitedTextOfRefs = documentMetadata.DelimitedTextOfRefs;
            gatherData.DocumentText = documentMetadata.DocumentText;
            gatherData.intNumberOfTablesInDoc = documentMetadata.TableCount;
            gatherData.NodeIsParagraph = documentMetadata.NodeIsParagraph;
            // IfNoneUnsafe is used so that None maps back to null rather than to a default string.
            gatherData.FootnoteAndEndnoteText = documentMetadata.FootnoteAndEndnoteText.IfNoneUnsafe((string)null);
            gatherData.VSTODocumentText = draft.Metadata.Get<VstoDocumentText>().Map(a => a.Value).IfNoneUnsafe((string)null);
            return gatherData;
        }

        /// <summary>
        /// Writes only when the array exists and the index fits; writes to null arrays or past the
        /// end are silently dropped, which is how the trailing slice skips the shorter arrays.
        /// </summary>
        private static void SetIfInRange<T>(T[] array, int index, T value)
        {
            if(array != null && array.Length > index)
                array[index] = value;

            return;
        }

        /// <summary>
        /// Example: slices with texts "A", "B", "C" become four slices, the fourth empty; if the
        /// last slice is already empty, nothing is added.
        /// </summary>
        private static Seq<ConstrainedSlice<TextBlockMarker>> GetSlicesWithTrailingEmpty(this Draft draft) {
            
            return draft
                .GetSlices<TextBlockMarker>()
                .Apply(_ => _.Last.Text().IsNotEmpty() ? _.Add(ConstrainedSlice<TextBlockMarker>.Empty) : _);
        }

        /// <summary>
        /// Fills a new GatherData from the slices, using each slice's position as the array index.
        /// </summary>
        private static GatherData SlicesToGatherData(this Seq<ConstrainedSlice<TextBlockMarker>> slices)
        {
            var gatherData = new GatherData();
            // The count includes the trailing empty slice, so the arrays sized count-1 hold
            // exactly the real paragraphs.
            gatherData = AllocateArrays(gatherData, slices.Count);
            
            // One table row per real paragraph; the trailing slice's row is dropped by
            // SetIfInRange.
            var tableNumsAndHeadings = new int[slices.Count - 1][];

            {
                // Iter passes the slice index as the first argument, named _ here, and it is the
                // array index for every write.
                slices.Iter((_, x) =>
                {
                    // Everything but the text, type, abstract flag, indent and punctuation code is
                    // read back from the paragraph metadata that ToDraft stores.
                    var pm = x.ParagraphMetadata();
                    SetIfInRange(gatherData.arrParagraphStrings, _, x.Text());
                    // The same code goes into the test-specific array, so both expected-type
                    // arrays are identical after conversion.
                    SetIfInRange(gatherData.arrExpectedParaTypes, _, ExpectedTypeFor(x.TextBlockType()));
                    SetIfInRange(gatherData.arrExpectedParaTypesTestSpecific, _, ExpectedTypeFor(x.TextBlockType()));
                    SetIfInRange(gatherData.arrIsAbstract, _, x.IsAbstract());
                    SetIfInRange(gatherData.arrLngParaStop, _, x.IndentLevel().Value);
                    SetIfInRange(gatherData.arrPlaceInTable, _, pm.PlaceInTable);
                    SetIfInRange(tableNumsAndHeadings, _, pm.TableNumberAndHeading.ToArray());
                    SetIfInRange(gatherData.arrBlnBoldBullet, _, pm.BoldBullet);
                    SetIfInRange(gatherData.arrBlnColouredCell, _, pm.ColouredCell);
                    SetIfInRange(gatherData.arrBlnNumbersInTable, _, pm.NumbersInTable);
                    SetIfInRange(gatherData.arrBorderColour, _, pm.BorderColour);
                    SetIfInRange(gatherData.arrBulletFormat, _, pm.BulletFormat);
                    SetIfInRange(gatherData.arrColumnNumber, _, pm.ColumnNumber);
                    SetIfInRange(gatherData.arrFigurePoints, _, pm.FigurePoints);
                    SetIfInRange(gatherData.arrHeaderNumbers, _, pm.HeaderNumbers);
                    SetIfInRange(gatherData.arrIntSignsOfReference, _, pm.SignsOfReference);
                    SetIfInRange(gatherData.arrLngInABorder, _, pm.InABorder);
                    SetIfInRange(gatherData.arrLngParaTableCell, _, pm.ParaTableCell);
                    SetIfInRange(gatherData.arrLngRangeEnd, _, pm.RangeEnd);
                    SetIfInRange(gatherData.arrLngTypeOfCharacter, _, pm.TypeOfCharacter);
                    SetIfInRange(gatherData.arrSimpleHeadingCase, _, pm.SimpleHeadingCase);
                    SetIfInRange(gatherData.arrOutsideBorder, _, pm.OutsideBorder);
                    SetIfInRange(gatherData.arrParaPunctuationCode, _, x.PunctuationCode().Value);
                    SetIfInRange(gatherData.arrRowNumber, _, pm.RowNumber);
                    SetIfInRange(gatherData.arrStrFirstForBullets, _, pm.FirstForBullets);
                    SetIfInRange(gatherData.arrStrFirstWordsSplit, _, pm.FirstWordFromSplit);
                    SetIfInRange(gatherData.arrStrUcaseFirstWordsSplit, _, pm.UppercaseFirstWordFromSplit);
                    // None becomes null again, undoing the Some/None choice made in ToDraft.
                    SetIfInRange(gatherData.arrStringFontName, _, pm.FontName.IfNoneUnsafe(() => null));
                    SetIfInRange(gatherData.arrTrackGraphics, _, pm.TrackGraphics);
                    // Neither GatherData nor the paragraph metadata holds list kinds:
                    // SetIfInRange(gatherData.IsHeadingList, _, x.ListMetadata().Exists(ln => ln.IsHeadingList));
                    // SetIfInRange(gatherData.IsRefsList, _, x.ListMetadata().Exists(ln => ln.IsReferenceList));
                    // SetIfInRange(gatherData.IsHeadingNumberedList, _, x.ListMetadata().Exists(ln => ln.IsNumberedListAssociatedWithHeading));
                    SetIfInRange(gatherData.WordCountInEachParaFromSplit, _, pm.WordCountFromSplit);
                    SetIfInRange(gatherData.arrIntRangeCountWords, _, pm.RangeCountWords);
                });

                // The jagged rows are converted back into the two-dimensional table array that
                // ToDraft read with ToJaggedArray.
                gatherData.arrTableNoAndHeading = tableNumsAndHeadings.To2DArray();
            };
            
            return gatherData;
        }

        /// <summary>
        /// Allocates every paragraph array on a new GatherData. Seven arrays (both expected-type
        /// arrays, the abstract flags, outside-border flags, range ends, graphics tracking and
        /// figure points) get count slots, so they also hold the trailing empty slice; the rest get
        /// count-1. Example: four slices give arrExpectedParaTypes of length 4 and
        /// arrParagraphStrings of length 3.
        /// </summary>
        [SuppressMessage("ReSharper", "RedundantAssignment")]
        private static GatherData AllocateArrays(GatherData gatherData, int count)
        {
            gatherData.arrExpectedParaTypes = new int[count];
            gatherData.arrExpectedParaTypesTestSpecific = new int[count];
            gatherData.arrIsAbstract = new bool[count];
            gatherData.arrOutsideBorder = new bool[count];
            gatherData.arrLngRangeEnd = new int[count];
            gatherData.arrTrackGraphics = new int[count];
            gatherData.arrParagraphStrings = new string[count - 1];
            gatherData.arrStrFirstWordsSplit = new string[count - 1];
            gatherData.WordCountInEachParaFromSplit = new int[count - 1];
            gatherData.arrStrFirstForBullets = new string[count - 1];
            gatherData.arrBlnBoldBullet = new bool[count - 1];
            gatherData.arrBlnColouredCell = new bool[count - 1];
            gatherData.arrBlnNumbersInTable = new bool[count - 1];
            gatherData.arrBorderColour = new bool[count - 1];
            gatherData.arrBulletFormat = new bool[count - 1];
            gatherData.arrColumnNumber = new int[count - 1];
            gatherData.arrFigurePoints = new int[count];
            gatherData.arrHeaderNumbers = new int[count - 1];
            gatherData.arrIntRangeCountWords = new int[count - 1];
            gatherData.arrIntSignsOfReference = new int[count - 1];
            gatherData.arrLngInABorder = new int[count - 1];
            gatherData.arrLngParaStop = new int[count - 1];
            gatherData.arrLngParaTableCell = new int[count - 1];
            gatherData.arrLngTypeOfCharacter = new int[count - 1];
            gatherData.arrParaPunctuationCode = new int[count - 1];
            gatherData.arrPlaceInTable = new int[count - 1];
            gatherData.arrRowNumber = new int[count - 1];
            gatherData.arrSimpleHeadingCase = new int[count - 1];
            gatherData.arrStringFontName = new string[count - 1];
            gatherData.arrStrUcaseFirstWordsSplit = new string[count - 1];

            return gatherData;
        }

        /// <summary>
        /// Returns one code per slice, including the appended empty slice, so its length matches
        /// arrExpectedParaTypes from ToLegacyGatherData.
        /// </summary>
        public static Seq<int> GetExpectedTextBlockTypes(this Draft draft)
        {
            var gathered = draft.GetSlicesWithTrailingEmpty();
            return gathered.Map(y => ExpectedTypeFor(y.TextBlockType()));
        }
        
        /// <summary>
        /// Maps a text block type to its integer code; ParagraphTypeFor maps each of these codes
        /// back to the same type.
        /// </summary>
        public static int ExpectedTypeFor(TextBlockType paragraphType)
        {
            switch (paragraphType)
            {
                case SplitParagraph _: return 4;
                case DraftModel.Bullet _: return 6;
                case NumberedList _: return 7;
                case FigureHeader _: return 8;
                case NormalParagraph _: return 10;
                case Unknown _: return 14;
                case DraftModel.Blank _: return 17;
                case TableOfContents _: return 18;
                case ConfirmedParagraph _: return 23;
                case Reference _: return 24;
                case TableOfAcronymsHeader _: return 25;
                case TableOfContentsHeader _: return 27;
                // Header codes come from the header kind and level; see ExpectedTypeForHeading.
                case Header header: return ExpectedTypeForHeading(header.Type);
                case EquationOrAddress _: return 28;
                case Figure _: return 30;
                case ParaInNumberedList _: return 34;
                case ParaInBullets _: return 35;
                case AlignerInserted _: return 88;
                // Table cells share this text block type and are told apart by cell kind.
                case Table table: return ExpectedTypeFor(table.Type);
                // A code with no named type is carried as Other and returned unchanged, so unknown
                // codes survive a round trip.
                case Other other: return other.LegacyType.Value;
                default:
                    // A text block type that is not matched by any case above has no code, so
                    // conversion stops with an exception.
                    throw new System.NotImplementedException(
                        "Can't have a text block type that isn't representable in the PerfectIt 4 model, internal error");
            }
        }

        /// <summary>
        /// Maps each table cell kind to its code; titles get a further code from their style.
        /// </summary>
        private static int ExpectedTypeFor(TableCellType tableCellType)
        {
            switch (tableCellType)
            {
                case BeyondBorder _: return 16;
                case Tables.Blank _: return 33;
                case Tables.Bullet _: return 31;
                case Data _: return 12;
                case Number _: return 41;
                case Paragraph _: return 32;
                case Title titleType: return ExpectedTypeForTitleInTableOf(titleType.Style);
                default:
                    throw new System.NotImplementedException(
                        "Can't have a table type that isn't representable in the PerfectIt 4 model, internal error");
            }
        }

        /// <summary>
        /// Specific table styles are tested before the numbered flag, so Table1 gives 36 even if it
        /// also carries the TablePerfectItNumbered flag.
        /// </summary>
        public static int ExpectedTypeForTitleInTableOf(TextStyle style)
        {
            switch (style)
            {
                case TextStyle.Table1:           return 36;
                case TextStyle.Table2:           return 37;
                case TextStyle.Table3:           return 38;
                case TextStyle.TablePerfectIt1:  return 39;
                // Any style with the numbered flag set maps to 40; ParagraphTypeFor turns 40 back
                // into the plain TablePerfectItNumbered style only.
                case var _ when style.HasFlag(TextStyle.TablePerfectItNumbered): return 40;
                // Every other style, TableHead among them, gives 9, which ParagraphTypeFor reads
                // back as TableHead.
                default: return 9; // = TableHead.
            }
        }

        /// <summary>
        /// Normal headers encode their level in the code; reference headers have the fixed code 26.
        /// </summary>
        public static int ExpectedTypeForHeading(HeaderType header)
        {
            switch (header)
            {
                case NormalHeader headerType: return ExpectedTypeForNormalHeader(headerType.Level);
                case ReferenceHeader _: return 26;
                default: throw new System.NotImplementedException(
                    "Can't have a header type that isn't representable in the PerfectIt 4 model, internal error");
            }
        }
        
        
        /// <summary>
        /// Word levels are offset by 100 and detected levels by 110. Example: Word level 3 gives
        /// 103, detected level 2 gives 112.
        /// </summary>
        public static int ExpectedTypeForNormalHeader(HeaderLevel level)
        {
            switch (level)
            {
                case Word word: return word.Level.Value + 100;
                case PerfectItDetected detected: return detected.Level.Value + 110;
                default: throw new System.NotImplementedException(
                    "Can't have a header level normal header that isn't representable in the PerfectIt 4 model, internal error");
            }
        }
        
        /// <summary>
        /// Reverses ExpectedTypeFor, with ranges tested first. Example: 105 gives a Word header of
        /// level 5, 113 gives a detected header of level 3, and 9 gives a TableHead title.
        /// </summary>
        public static TextBlockType ParagraphTypeFor(int expectedType) {
            switch (expectedType) {
                // Codes 100 to 109 are Word levels 0 to 9.
                case var v when v < 110 && v >= 100:
                    return TextBlockTypeCon.Header(HeaderTypeCon.NormalHeader(HeaderLevelCon.Word(WordHeaderLevel.New(expectedType - 100))));
                
                // Every code of 110 or more is read as a detected level, so 125 becomes level 15,
                // whatever range the level type accepts.
                case var v when v >= 110:
                    return TextBlockTypeCon.Header(HeaderTypeCon.NormalHeader(HeaderLevelCon.PerfectItDetected(PerfectItHeaderLevel.New(expectedType - 110))));

                case 4:
                    return TextBlockTypeCon.SplitParagraph();
                case 6:
                    return TextBlockTypeCon.Bullet();
                case 7:
                    return TextBlockTypeCon.NumberedList();
                case 8:
                    return TextBlockTypeCon.FigureHeader();
                case 9:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Title(TextStyle.TableHead));
                case 10:
                    return TextBlockTypeCon.NormalParagraph();
                case 12:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Data());
                case 14:
                    return TextBlockTypeCon.Unknown();
                case 16:
                    return TextBlockTypeCon.Table(TableCellTypeCon.BeyondBorder());
                case 17:
                    return TextBlockTypeCon.Blank();
                case 18:
                    return TextBlockTypeCon.TableOfContents();
                case 23:
                    return TextBlockTypeCon.ConfirmedParagraph();
                case 24:
                    return TextBlockTypeCon.Reference();
                case 25:
                    return TextBlockTypeCon.TableOfAcronymsHeader();
                case 26:
                    return TextBlockTypeCon.Header(HeaderTypeCon.ReferenceHeader());
                case 27:
                    return TextBlockTypeCon.TableOfContentsHeader();
                case 28:
                    return TextBlockTypeCon.EquationOrAddress();
                case 30:
                    return TextBlockTypeCon.Figure();
                case 31:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Bullet());
                case 32:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Paragraph());
                case 33:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Blank());
                case 34:
                    return TextBlockTypeCon.ParaInNumberedList();
                case 35:
                    return TextBlockTypeCon.ParaInBullets();
                case 36:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Title(TextStyle.Table1));
                case 37:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Title(TextStyle.Table2));
                case 38:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Title(TextStyle.Table3));
                case 39:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Title(TextStyle.TablePerfectIt1));
                case 40:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Title(TextStyle.TablePerfectItNumbered));
                case 41:
                    return TextBlockTypeCon.Table(TableCellTypeCon.Number());
                case 88:
                    return TextBlockTypeCon.AlignerInserted();

                // Any other code, including the 0 that ElementAtOrDefault yields for a missing
                // entry, becomes Other with that code kept, and ExpectedTypeFor returns it as is.
                default: return TextBlockTypeCon.Other(LegacyExpectedType.New(expectedType));
            }
        }
    }
}
