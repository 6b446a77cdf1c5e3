/*
 * Turns a PowerPoint presentation into a Draft of text chunks, one chunk per text run, and then
 * runs the fixed classifier list over that draft. RunGather drives a pipeline of GatherBlockData
 * wrappers: slides, then shapes with text, then text frames, then paragraphs, then chunks. Each
 * stage carries the previous stage's Metadata forward and adds markers such as SlideMarker,
 * TextFrameMarker, the shape itself and whether the slide has hyperlinks. BuildTextChunks reads
 * that metadata, derives paragraph-level markers (bullet, numbering, table cell, row, punctuation,
 * indent), and stamps them onto every run chunk of the paragraph.
 */
namespace PerfectIt.PowerPoint.Services;

using System;
using System.Collections.Generic;
using System.Linq;
using DataTypes;
using static Helpers.Vsto.VstoHelpers;
using static Helpers.TextGatherHelpers;
using static Classifiers.Classifiers;
using Classifiers;
using Helpers;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Bullets;
using TorvoTor.PerfectIt.DataTypes.DraftModel.ExperimentalTypes;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using LanguageExt;
using TorvoTor.Utilities;
using static TorvoTor.PerfectIt.Core.Helpers.SetHelpers;
using static LanguageExt.Prelude;
using Font = TorvoTor.PerfectIt.DataTypes.DraftModel.Font;
using Point = TorvoTor.PerfectIt.DataTypes.DraftModel.Point;
using TextChunkOptics = TorvoTor.PerfectIt.DataTypes.DraftModel.TextChunkOptics;
using MsoTriState = Microsoft.Office.Core.MsoTriState;

/// <summary>
///     The service that takes a PowerPoint presentation and extracts RawText paragraphs
/// </summary>
public static class PowerPointGather {

    /// <summary>
    ///     The type of a powperoint gather method
    /// </summary>
    public delegate Either<Failure, Draft> Gather(Presentation presentation);

    /// <summary>
    /// This sequence is passed as-is to ApplyClassifiers once all chunks are built, so adding or
    /// removing a classifier here changes what the returned Draft is classified with.
    /// </summary>
    private static readonly Seq<Classifier> classifiers = Seq<Classifier>(TextClassifiers.TextClassifier,
                                                                                      TableCellClassifiers.TableCellClassifier,
                                                                                      BulletClassifiers.BulletClassifier,
                                                                                      NumberedListClassifiers.NumberedListClassifier,
                                                                                      BulletInTableClassifiers.BulletInTableClassifier,
                                                                                      NumberInTableClassifiers.NumberInTableClassifier,
                                                                                      PunctuationCodeClassifiers.PunctuationCodeClassifier,
                                                                                      IndentLevelClassifiers.IndentLevelClassifier,
                                                                                      RowNumberClassifiers.RowNumberClassifier);

    /// <summary>
    ///     Run the gather process on the PowerPoint
    /// </summary>
    /// <param name="presentation">The PowerPoint presentation to gather</param>
    /// <returns>A draft where all elements of the presentation are modelled in a VSTO-independent fashion</returns>
    public static Either<Failure, Draft> RunGather(Presentation presentation) {
        // Any exception raised anywhere in the pipeline, including COM calls on slides, shapes or
        // ranges, is caught below and returned as a Left rather than thrown.
        try {
            var slides = presentation.GetSlides();

            // Each slide is wrapped with its own metadata and, when it holds any hyperlinks,
            // flagged with ContainsHyperlinks(true) so that later per-run hyperlink lookups can be
            // skipped on slides without links.
            var gatherSlides = slides.Map(GatherBlockData<Slide>.Create)
                                     .Map(SetSlideContainsHyperlinks);

            // The SlideMarker is set before the shapes are expanded, so it is in place when
            // GetShapesWithText builds each shape's block from the slide.
            var gatherShapes = gatherSlides.Map(slide => slide.SetMetadataItem(SlideMarker.New()))
                                           .BindThread(slide => slide.GetShapesWithText());

            // Shapes without a text frame become a None frame with empty metadata, which later
            // yields no chunks rather than failing.
            var gatheredFrames = gatherShapes.Map(GetFrame);

            // The frame Option is mapped twice, to its text range and then to its paragraphs, so a
            // None frame stays None all the way to BuildTextChunks.
            var textRanges = gatheredFrames.Map(frame => frame.SetMetadataItem(TextFrameMarker.New()))
                                           .MapThread(frame => frame.Map(f => f.GetTextRange()))
                                           .MapThread(frame => frame.Map(r => r.GetParagraphs()));

            // Each block's paragraphs expand into chunks and are flattened into one sequence
            // across all slides before being frozen.
            var chunks = textRanges.Bind(BuildTextChunks)
                                   .Freeze();

            return Draft.Empty.With(chunks).ApplyClassifiers(classifiers);
        }
        catch (Exception ex) {
            // The failure message combines the exception text and its stack trace.
            return Left(Failure.New($"{ex} - StackTrace: {ex.StackTrace}"));
        }
    }

    /// <summary>
    /// Only the positive case is recorded; a slide without hyperlinks gets no ContainsHyperlinks
    /// item, which DetectHyperlink later treats as false.
    /// </summary>
    private static GatherBlockData<Slide> SetSlideContainsHyperlinks(GatherBlockData<Slide> slide) =>
        slide.Parent.Hyperlinks.Any()
            ? slide.SetMetadataItem(ContainsHyperlinks.New(true))
            : slide;

    /// <summary>
    /// Any Visible value other than msoFalse counts as shown. For example, Visible msoTrue with
    /// type ppBulletUnnumbered gives a BulletMarker, while ppBulletNumbered gives None here and a
    /// NumberedListMarker in GenerateNumberedListMarker, so the two markers never both appear.
    /// </summary>
    private static Option<BulletMarker> GenerateBulletMarker(TextRange block) =>
        block.ParagraphFormat.Bullet.Visible != MsoTriState.msoFalse && block.ParagraphFormat.Bullet.TryGetBulletType() != PpBulletType.ppBulletNumbered
            ? Some(BulletMarker.New())
            : None;

    /// <summary>
    /// Set only when the paragraph is both in a table cell and bulleted.
    /// </summary>
    private static Option<BulletInTableMarker> GenerateBulletInTableMarker(Option<TableCellMarker> tableCellMarker,
                                                                           Option<BulletMarker> bulletMarker) =>
        tableCellMarker.IsSome && bulletMarker.IsSome ? Some(BulletInTableMarker.New()) : None;

    /// <summary>
    /// Set only when the paragraph is both in a table cell and numbered.
    /// </summary>
    private static Option<NumberInTableMarker> GenerateNumberedListInTableMarker(Option<TableCellMarker> tableCellMarker,
                                                                                 Option<NumberedListMarker> numberedListMarker) =>
        tableCellMarker.IsSome && numberedListMarker.IsSome ? Some(NumberInTableMarker.New()) : None;

    private static Option<TableCellMarker> GenerateTableCellMarker(bool isTableCell) =>
        isTableCell ? Some(TableCellMarker.New()) : None;

    /// <summary>
    /// Reading Type is tried directly first; if that throws, it is retried on the underlying
    /// VSTOObject cast to BulletFormat, and if that also fails the result is ppBulletNone.
    /// </summary>
    private static PpBulletType TryGetBulletType(this BulletFormat bulletFormat) => Try(() => bulletFormat.Type)
                                                                                           .Match(s => s, _ => Try(() => ( bulletFormat.VSTOObject as BulletFormat ).Type).IfFail(() => PpBulletType.ppBulletNone));

    /// <summary>
    /// A None marker leaves the chunk unchanged.
    /// </summary>
    private static TextChunk SetBulletMarker(TextChunk chunk, Option<BulletMarker> bulletMarker) =>
        bulletMarker.Match(marker => TextChunkOptics.metadataItem<BulletMarker>().Set(chunk, marker), () => chunk);

    /// <summary>
    /// Mirror of GenerateBulletMarker with the type test reversed, requiring ppBulletNumbered.
    /// </summary>
    private static Option<NumberedListMarker> GenerateNumberedListMarker(TextRange block) =>
        block.ParagraphFormat.Bullet.Visible != MsoTriState.msoFalse && block.ParagraphFormat.Bullet.TryGetBulletType() == PpBulletType.ppBulletNumbered
            ? Some(NumberedListMarker.New())
            : None;

    /// <summary>
    /// A new TextBlockMarker is created for every paragraph range, so each paragraph's chunks share
    /// one marker and differ from the next paragraph's; a None frame gives an empty sequence.
    /// </summary>
    private static Seq<TextChunk> BuildTextChunks(GatherBlockData<Option<Seq<TextRange>>> block) =>
        block.Parent.Match(textRanges => textRanges.Bind(textRange => BuildTextChunks(textRange, block.Metadata, TextBlockMarker.New()))
                                                   .ToSeq(),
                           () => LanguageExt.Seq<TextChunk>.Empty);

    /// <summary>
    /// Works on one paragraph; the metadata comes from the frame block and carries the shape data
    /// set in GetFrame.
    /// </summary>
    private static Lst<TextChunk> BuildTextChunks(TextRange block, Metadata metadata, TextBlockMarker textBlockMarker) {
        // Without shape metadata the paragraph is treated as outside a table.
        var isTableCell = metadata.Get<PerfectIt.PowerPoint.DataTypes.PerfectItPowerPointShape>()

                                  .Match(x => x.IsTableCell, () => false);
        // Without shape metadata the row number defaults to 0.
        var rowValue = metadata.Get<PerfectIt.PowerPoint.DataTypes.PerfectItPowerPointShape>()
                               .Match(x => x.RowNumber, () => 0);
        var rowNo = RowNumber.New(rowValue);
        var tableCellMarker = GenerateTableCellMarker(isTableCell);
        var bulletMarker = GenerateBulletMarker(block);
        var numberedListMarker = GenerateNumberedListMarker(block);
        var bulletInTableMarker = GenerateBulletInTableMarker(tableCellMarker, bulletMarker);
        var numberedListInTableMarker = GenerateNumberedListInTableMarker(tableCellMarker, numberedListMarker);
        // Non-list paragraphs keep punctuation code 0 and indent level 0; only bulleted or
        // numbered paragraphs get real values below.
        var punctuationCode = PunctuationCode.FromCode(0);
        var indentLevel = IndentLevel.New(0);

        if (bulletMarker.IsSome || numberedListMarker.IsSome) {
            // The semicolon-separated abbreviation list is split into words and handed to the
            // end-of-range punctuation reader.
            var abbreviations = CapTests.AbbreviationWords
                                        .Split(';')
                                        .ToSeq();

            punctuationCode = PunctuationCode.FromCode(block.GetPunctuationCodeFromEndOfTextRange(abbreviations));
            // Only list paragraphs have their indent level scaled here.
            indentLevel = ConvertIndentLevel(block);
        }

        // Computed once per paragraph and attached to every run chunk below.
        var legacyMetadata = GenerateLegacyMetadata(block);

        // Each run of the paragraph becomes a chunk built from the shared frame metadata, and all
        // the paragraph-level markers are then attached to it, so every run in a paragraph carries
        // the same markers.
        var chunks = BuildChunks(block.Runs(), metadata)
                  .Map(chunk => chunk.WithMarker(Some(textBlockMarker))
                                     .WithMarker(bulletMarker)
                                     .WithMarker(numberedListMarker)
                                     .WithMarker<PunctuationCode>(punctuationCode)
                                     .WithMarker<IndentLevel>(indentLevel)
                                     .WithMarker(tableCellMarker)
                                     .WithMarker(bulletInTableMarker)
                                     .WithMarker(numberedListInTableMarker)
                                     .WithMarker<RowNumber>(rowNo)
                                     .WithParagraphMetadata(legacyMetadata));

        return chunks;
    }

    /// <summary>
    /// The PowerPoint indent level is multiplied by ten; for example, level 2 becomes IndentLevel
    /// 20.
    /// </summary>
    private static IndentLevel ConvertIndentLevel(this TextRange block) =>
        IndentLevel.New(block.IndentLevel * 10);

    [Obsolete("We should remove this as we refactor Checks to work directly with the Draft")]
    private static ParagraphMetadata GenerateLegacyMetadata(TextRange block) {
        // The paragraph text is cleaned before splitting, so the counts below reflect cleaned
        // text.
        var text = TextAdjuster.CleanUpParaText(block.Text, false);

        // Split with no arguments breaks on whitespace characters; empty text gives an empty
        // array, so the word count is 0.
        var textArray = text.IsNotEmpty()
                            ? text.Split()
                            : System.Array.Empty<string>();

        // The first word is taken from the split array, and its uppercase form is stored next to
        // it.
        var firstWord = TextAdjuster.GetStrFirstWordFromSplit(textArray);

        // For the text "Hello world" the split yields two entries, so WordCountFromSplit is 2.
        var legacyMetadata = ParagraphMetadata.Empty
                                              .With(FirstWordFromSplit: firstWord,
                                                    UppercaseFirstWordFromSplit: firstWord.ToUpper(),
                                                    WordCountFromSplit: textArray.Length);
        return legacyMetadata;
    }

    /// <summary>
    ///     Build a chunk from a PowerPoint TextRange and the given metadata
    /// </summary>
    public static TextChunk BuildChunk(TextRange run, Metadata metadata) =>
        TextChunk.New(TextChunkText.New(run.Text), metadata)
                 .Apply(chunk => DetectHyperlink(chunk, run, metadata))
                 .Apply(chunk => TextChunkOptics.metadataItem<Font>()
                                                .Set(chunk, ExtractFontInformation(run.Font)))
                 .Apply(chunk => TextChunkOptics.metadataItem<TextRange>()
                                                .Set(chunk, run))
                 .Apply(chunk => TextChunkOptics.metadataItem<BlockPosition>()
                                                .Set(chunk, new BlockPosition(Point.New(run.BoundLeft, run.BoundTop))));

    /// <summary>
    ///     Build a chunk from a PowerPoint TextRange without any gathered metadata
    /// </summary>
    public static TextChunk BuildChunk(TextRange run) =>
        TextChunk.New(TextChunkText.New(run.Text), Metadata.Empty.Put(run))
                 .Apply(chunk => TextChunkOptics.metadataItem<TextRange>()
                                                .Set(chunk, run));

    /// <summary>
    /// When the flag is true, the run's click action is inspected; when it is false, the chunk is
    /// returned unchanged; when it is absent, ContainsHyperlinks(false) is written onto the chunk.
    /// </summary>
    private static TextChunk DetectHyperlink(TextChunk chunk, TextRange run, Metadata metadata) =>
        metadata.Get<ContainsHyperlinks>()
                .Match(s => s.Value
                                ? DetectHyperlink(chunk, run)
                                : chunk,
                       ()           => TextChunkOptics.metadataItem<ContainsHyperlinks>()
                                                      .Set(chunk, ContainsHyperlinks.New(false)));

    /// <summary>
    /// Reads the click action (ppMouseClick, 1-based) from the 0-based action-settings array; a null Hyperlink
    /// gives the chunk back as it is, so no metadata is set for that run.
    /// </summary>
    private static TextChunk? DetectHyperlink(TextChunk chunk, TextRange run) =>
        run.ActionSettings
           .ToArray()[PpMouseActivation.ppMouseClick - 1]
           .Hyperlink?.Apply(hyperlink => hyperlink.Address?.Length > 0
                                              ? TextChunkOptics.metadataItem<HyperlinkUrl>()
                                                               .Set(chunk, HyperlinkUrl.New(hyperlink.Address))
                                              : TextChunkOptics.metadataItem<ContainsHyperlinks>()
                                                               .Set(chunk, ContainsHyperlinks.New(false)))
        ?? chunk;

    /// <summary>
    ///     Build chunks from the given range with the given metadata
    /// </summary>
    private static Lst<TextChunk> BuildChunks(TextRange range, Metadata metadata) =>
        new(range.Map(x => BuildChunk(x, metadata)));

    /// <summary>
    /// Name and size are copied as they are; each style is included only when its tri-state is
    /// true. For example, bold and italic set with underline off gives the style set {Bold,
    /// Italic}.
    /// </summary>
    private static Font ExtractFontInformation(this TorvoTor.PerfectIt.Interop.PowerPoint.Font rangeFont) =>
        new(rangeFont.Name,
            rangeFont.Size,
            Set(rangeFont.Bold.Yields(FontStyle.Bold),
                   rangeFont.Italic.Yields(FontStyle.Italic),
                   rangeFont.Underline.Yields(FontStyle.Underline))
               .Somes());

    /// <summary>
    /// Only a value for which IsMsoTrue holds produces Some, so other tri-state values give None.
    /// </summary>
    private static Option<T> Yields<T>(this MsoTriState test, T value) =>
        test.IsMsoTrue()
            .Yields(value);

    /// <summary>
    /// Turns a condition into Some(value) or None for use with Somes.
    /// </summary>
    private static Option<T> Yields<T>(this bool test, T value) =>
        test
            ? Some(value)
            : None;

    /// <summary>
    /// Returns a block whose Parent is the shape's text frame, or None when the shape has none.
    /// </summary>
    private static GatherBlockData<Option<TextFrame>> GetFrame(GatherBlockData<PerfectIt.PowerPoint.DataTypes.PerfectItPowerPointShape> shapeData) {
        var shape = shapeData.Parent;

        return shape.Shape
                    .GetTextFrame()
                    .Match(f => {
                               // The shape's text is read here so it can travel as metadata
                               // alongside the frame.
                               var text = shape.Shape.GetText();
                               // The new block keeps the shape block's metadata and adds the shape
                               // and its text, which BuildTextChunks later reads for table-cell
                               // and row data.
                               return GatherBlockData<Option<TextFrame>>.New((Option<TextFrame>)f, shapeData.Metadata)
                                                                        .SetMetadataItem(shape)
                                                                        .SetMetadataItem(text);
                           },
                           () => GatherBlockData<Option<TextFrame>>.New(Option<TextFrame>.None, Metadata.Empty));
    }

    /// <summary>
    /// The margin point is the left and top bounds of the shape's TextFrame2 text range.
    /// </summary>
    private static Margins GetMargins(Shape shape) =>
        Point
            .New(shape.TextFrame2.TextRange.BoundLeft, shape.TextFrame2.TextRange.BoundTop)
            .Apply(it => new Margins(it));

    /// <summary>
    /// If reading the placeholder type fails, ppPlaceholderBody is used instead.
    /// </summary>
    private static PpPlaceholderType GetPlaceholderFormat(Shape shape) =>
        Try(() => shape.PlaceholderFormat.Type).IfFail(PpPlaceholderType.ppPlaceholderBody);

    /// <summary>
    ///     Return true if the given font collection contains only one style (not including no style)
    /// </summary>
    public static bool HaveSingleStyle(this IEnumerable<Font> fonts) =>
        fonts.Map(x => x.Style)
             .Distinct()
             .Length() ==
        1;
}
