/*
 * Collects text-bearing shapes from a PowerPoint presentation, tests whether presentations, slides
 * and ranges hold text, and moves the PowerPoint window to a text range so it can be selected.
 * Most members run their body through TryGetTAndLog, which catches exceptions, logs them through
 * Splat's default log host and returns a fallback such as an empty Seq, None, false or Unit. Shape
 * collection goes from presentation to slides to shapes, and then to GetShapesWithText, which
 * turns each shape into zero or more text entries. Selection climbs from a TextRange through its
 * Parent chain by reflection to find its slide, finds the window holding that slide, activates the
 * slide there, and then selects the range.
 */
using System;
using System.Linq;
using Ardalis.GuardClauses;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.Utilities;
using LanguageExt;
using LanguageExt.SomeHelp;
using Microsoft.Office.Core;
using PerfectIt.PowerPoint.DataTypes;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using Splat;
using static LanguageExt.Prelude;
using Shape = TorvoTor.PerfectIt.Interop.PowerPoint.Shape;
using TextRange = TorvoTor.PerfectIt.Interop.PowerPoint.TextRange;

namespace PerfectIt.PowerPoint.Helpers.Vsto
{
    public static class VstoHelpers
    {
        internal static Seq<Slide> GetSlides(this Presentation presentation) =>
            TryGetTAndLog(nameof(GetSlides), () => presentation.Slides.ToSeq(), () => Empty);

        internal static Seq<PerfectItPowerPointShape> GetShapes(this Slide slide) =>
            TryGetTAndLog(nameof(GetShapes),
                () => slide.Shapes.ToSeq().Map(shape => PerfectItPowerPointShape.New(shape)), () => Empty);

        /// <summary>
        /// Flattens the per-slide shape lists, so shapes keep slide order and then shape order
        /// within each slide.
        /// </summary>
        internal static Seq<PerfectItPowerPointShape> GetShapes(this Presentation presentation) =>
            TryGetTAndLog(nameof(GetShapes),
                () => presentation.GetSlides().Map(x => x.GetShapes()).Flatten(), () => Empty);

        /// <summary>
        /// Each shape may expand into several entries, one per table cell, or into none, so the
        /// per-shape results are flattened.
        /// </summary>
        internal static Seq<PerfectItPowerPointShape> GetShapesWithText(this Presentation presentation) =>
            TryGetTAndLog(nameof(GetShapesWithText),
                () => presentation.GetShapes().Map(GetShapesWithText).Flatten(),
                () => Empty);

        internal static Seq<PerfectItPowerPointShape> GetShapesWithText(this Slide slide) =>
            TryGetTAndLog(nameof(GetShapesWithText),
                () => slide.GetShapes().Map(GetShapesWithText).Flatten(), () => Empty);

        /// <summary>
        /// The order of the cases matters: a shape reporting text is returned as itself even if it
        /// also has a table, and only a shape without text or a table falls through to group
        /// expansion, which yields empty for anything that is not a group.
        /// </summary>
        internal static Seq<PerfectItPowerPointShape> GetShapesWithText(this PerfectItPowerPointShape shape) =>
            TryGetTAndLog(nameof(GetShapesWithText), () => shape switch
            {
                _ when shape.HasText => Seq1(shape),
                _ when shape.HasTable => shape.Shape.GetTableShapesWithText(),
                _ => GetGroupedShapesWithText(shape.Shape)
            }, () => Empty);

        /// <summary>
        /// Descends one level into a group: each item is added if it has text, and its table cells
        /// are added if it has a table; items of a nested group are not expanded.
        /// </summary>
        private static Seq<PerfectItPowerPointShape> GetGroupedShapesWithText(Shape shape)
        {
            var shapes = new Seq<PerfectItPowerPointShape>();
            if (!shape.IsAGroupedShape()) return shapes;

            // The null-forgiving operator relies on IsAGroupedShape having just checked that
            // GroupItems is non-null and non-empty.
            foreach (Shape groupedShape in shape.GroupItems!)
            {
                var currentShape = PerfectItPowerPointShape.New(groupedShape);
                shapes = GetGroupedTextShapes(shapes, currentShape);
                // An item that reports both text and a table contributes itself and its cells.
                shapes = GetGroupedTableShapes(shape, shapes, currentShape);
            }

            return shapes;
        }

        /// <summary>
        /// Any exception while reading Type or GroupItems makes the shape count as not grouped.
        /// </summary>
        private static bool IsAGroupedShape(this Shape shape)
        {
            try
            {
                return shape.Type == MsoShapeType.msoGroup && shape.GroupItems is not null &&
                       shape.GroupItems.Any();
            }
            catch
            {
                return false;
            }
        }

        private static Seq<PerfectItPowerPointShape> GetGroupedTableShapes(
            Shape shape, Seq<PerfectItPowerPointShape> shapes, PerfectItPowerPointShape currentShape)
        {
            if (!currentShape.HasTable) return shapes;

            var tableShapes = currentShape.Shape.GetTableShapesWithText();
            if (tableShapes.Count <= 0) return shapes;

            foreach (var tableShape in tableShapes)
            {
                shapes = shapes.Add(tableShape);
            }

            return shapes;
        }

        private static Seq<PerfectItPowerPointShape> GetGroupedTextShapes(Seq<PerfectItPowerPointShape> shapes,
            PerfectItPowerPointShape currentShape)
        {
            if (currentShape.HasText) shapes = shapes.Add(currentShape);
            return shapes;
        }

        /// <summary>
        /// Keeps one entry per cell position: when several text cells share the same Top and Left,
        /// only the first in row order stays, so if two cells in row 1 both report Top 10 and Left
        /// 20, the second is dropped.
        /// </summary>
        internal static Seq<PerfectItPowerPointShape> GetTableShapesWithText(this Shape shape)
        {
            var allCells = GetAllTableCellsWithText(shape);
            var splitOrDuplicateCells = GetSplitOrDuplicateCells(allCells);
            if (splitOrDuplicateCells.Count > 0)
                allCells = allCells.Except(splitOrDuplicateCells).ToSeq();

            return allCells;
        }

        private static Seq<PerfectItPowerPointShape> GetAllTableCellsWithText(Shape shape)
        {
            // The counter is shared across all rows by reference, so GetCells numbers the rows 1,
            // 2, 3 in the order they are mapped.
            var index = 0;
            return shape.Table.Rows.ToSeq()
                .Map(x => GetCells(x, ref index))
                .ToSeq()
                .Flatten();
        }

        private static Seq<PerfectItPowerPointShape> GetSplitOrDuplicateCells(
            Seq<PerfectItPowerPointShape> allCells)
        {
            // The anonymous type compares Top and Left by value; Skip(1) keeps the first cell of
            // each group and returns the rest as the ones to remove.
            return allCells.GroupBy(t => new { t.Shape.Top, t.Shape.Left })
                .Where(t => t.Count() > 1)
                .SelectMany(x => x.Skip(1)).ToSeq();
        }

        private static Seq<PerfectItPowerPointShape> GetCells(Row row, ref int index)
        {
            // Pre-increment makes the first row number 1, not 0.
            var rowNo = ++index;
            // The cell is first wrapped only to test for text, then wrapped again with the flag
            // and row number that mark it as a table cell.
            return row.Cells
                .Where(cell => PerfectItPowerPointShape.New(cell.Shape).HasText)
                .ToSeq()
                .Map(y => PerfectItPowerPointShape.New(y.Shape, true, rowNo))
                .ToSeq();
        }

        internal static Seq<TextRange> GetParagraphs(this TextRange range) =>
            TryGetTAndLog(nameof(GetParagraphs), () => range.Paragraphs().ToSeq(), () => Empty);

        internal static TextRange GetTextRange(this TextFrame frame) => frame.TextRange;

        internal static Option<TextRange> GetTextRange(this Shape shape) =>
            TryGetTAndLog(nameof(GetTextRange), () =>
                PerfectItPowerPointShape.New(shape).TextRange, () => Option<TextRange>.None);

        internal static Option<TextRange> GetTextRange(this ShapeRange shape) =>
            TryGetTAndLog(nameof(GetTextRange), () =>
            {
                // Both tri-states must be msoTrue, so msoMixed or msoCTrue count as having no
                // text.
                if (shape.HasTextFrame != MsoTriState.msoTrue ||
                    shape.TextFrame.HasText != MsoTriState.msoTrue)
                    return None;
                return Some<TextRange>(shape.TextFrame.TextRange);
            }, () => None);

        internal static Option<TextFrame> GetTextFrame(this Shape shape) =>
            TryGetTAndLog(nameof(GetTextFrame),
                () => PerfectItPowerPointShape.New(shape).HasText
                    ? Some<TextFrame>(shape.TextFrame)
                    : None, () => None);

        /// <summary>
        /// Returns an empty string both when the shape has no text range and when reading it
        /// throws.
        /// </summary>
        internal static string GetText(this Shape shape) =>
            TryGetTAndLog(nameof(GetText), () =>
            {
                var textRange = shape.GetTextRange();
                return textRange.Match(r => r.Text, () => string.Empty);
            }, () => string.Empty);

        internal static bool HasTextRangeText(this PerfectItPowerPointShape shape) =>
            TryGetTAndLog(nameof(HasTextRangeText), () => shape.TextRange.HasText(), () => false);

        internal static bool HasText(this Presentation presentation) =>
            TryGetTAndLog(nameof(HasText), () => presentation.GetSlides().Any(s => s.HasText()), () => false);

        internal static bool HasText(this Slide slide) =>
            TryGetTAndLog(nameof(HasText), () => slide.GetShapes().Any(s => s.HasTextRangeText()), () => false);

        /// <summary>
        /// None counts as having no text; Some is passed to the TextRange overload below.
        /// </summary>
        internal static bool HasText(this Option<TextRange> range) =>
            TryGetTAndLog(nameof(HasText), () => range.Match(HasText, false), () => false);

        internal static bool HasText(this TextRange range) =>
            TryGetTAndLog(nameof(HasText), () => range.Text.IsNotEmpty(), () => false);

        internal static bool IsMsoTrue(this MsoTriState value) => value == MsoTriState.msoTrue;

        /// <summary>
        /// Reads the Parent property late-bound through reflection, so it works on any COM or
        /// wrapper object; any failure, including a missing property, becomes None.
        /// </summary>
        internal static Option<object> ParentOf(object item)
        {
            return Try(() =>
                item.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty,
                    null, item, null)).ToOption();
        }

        internal static Option<R> Ancestor<R, T>(this object node) => Ancestor<R, T>(Optional(node));

        /// <summary>
        /// Walks up the Parent chain until an object of type T appears, then builds an R by calling
        /// R's constructor with that object through Activator; the walk stops with None once no
        /// parent can be read.
        /// </summary>
        internal static Option<R> Ancestor<R, T>(this Option<object> node)
        {
            // Case yields the contained parent, or null when ParentOf returned None, which the
            // null arm below handles.
            var parent = node.Bind(ParentOf).Case;
            return parent switch
            {
                T d => (Option<R>)(R)Activator.CreateInstance(typeof(R), d!),
                null => Option<R>.None,
                _ => Ancestor<R, T>(Optional(parent))
            };
        }

        /// <summary>
        /// Finds the range's slide, then scans every window's slides and returns the first window
        /// whose slide wraps the same underlying object, compared by reference.
        /// </summary>
        internal static Option<DocumentWindow> GetDocumentWindow(TextRange range)
        {
            return range.Ancestor<Slide, Microsoft.Office.Interop.PowerPoint.Slide>()
                .Bind(rangeSlide =>
                {
                    foreach (DocumentWindow window in range.Application.Windows)
                    {
                        foreach (Slide slide in window.Presentation.Slides)
                        {
                            if (ReferenceEquals(slide.VSTOObject, rangeSlide.VSTOObject))
                            {
                                return Some(window);
                            }
                        }
                    }

                    return None;
                });
        }

        /// <summary>
        /// Steps run in this order: activate the window, switch to normal view, go to the slide,
        /// then activate the pane showing the slide so it takes focus.
        /// </summary>
        internal static Unit ActivateSlide(DocumentWindow window, int slideIndex) =>
            TryGetTAndLog(nameof(ActivateSlide), () =>
            {
                window.Activate();
                window.ViewType = PpViewType.ppViewNormal;
                window.View.GotoSlide(slideIndex);
                var slidePane = window.Panes.Cast<Pane>()
                    .Where(pane => pane.ViewType == PpViewType.ppViewSlide).HeadOrNone();
                slidePane.Iter(p => p.Activate());
                return Unit.Default;
            }, () => Unit.Default);

        /// <summary>
        /// Gives Some only when both the window and the slide are found; any failure inside the
        /// window-and-index overload is logged there and still yields Unit.
        /// </summary>
        internal static Option<Unit> ActivateSlide(TextRange range) =>
            TryGetTAndLog(nameof(ActivateSlide), () =>
            {
                var documentWindow = GetDocumentWindow(range);
                return documentWindow.SelectMany(_ =>
                        range.Ancestor<Slide, Microsoft.Office.Interop.PowerPoint.Slide>(),
                    (window, slide) => ActivateSlide(window, slide.SlideIndex));
            }, () => (Option<Unit>)None);

        internal static void SelectRange(TextRange range)
        {
            // Some means the window and slide were found, not that activation succeeded, so the
            // range is selected whenever they were found.
            if (!ActivateSlide(range).IsSome) return;
            range.Select();
        }

        internal static Either<Failure, Unit> SelectLocationRange(this TextRange? range, int locationRangeStart,
            int locationRangeEnd)
        {
            switch (range)
            {
                // Only requires a non-null range and both indexes to be zero or more.
                case { } _ when LocationPositionAndRangeIsValid(range, locationRangeStart, locationRangeEnd):
                {
                    // The end index is inclusive: for the 11-character text "Hello world" with
                    // start 6 and end 10, the start moves right 6 characters and the end moves
                    // left 11 - 1 - 10 = 0, leaving "world".
                    var endRange = range.MoveStart(MoveCharacters.ToRight(locationRangeStart));
                    var characterRange = endRange
                        .Bind(r => r.MoveEnd(MoveCharacters.ToLeft(range.Text.Length - 1 - locationRangeEnd)));
                    // If either move yields None, nothing is selected, yet success is still
                    // returned.
                    characterRange.Iter(SelectRange);
                    return Unit.Default;
                }
                case null:
                    return Failure.New($"Null range could not be selected.");
                // Reached for a non-null range when either index is negative.
                default:
                    return Failure.New($"Text not selected for{range.Text}");
            }
        }

        private static bool LocationPositionAndRangeIsValid(TextRange? range, int locationRangeStart,
            int locationRangeEnd) =>
            locationRangeStart > -1 && locationRangeEnd > -1 && range is not null;

        /// <summary>
        /// Selects the TextRange stored in the chunk's metadata and does nothing when none is
        /// stored.
        /// </summary>
        internal static void Select(TextChunk textChunk) =>
            TryGetTAndLog(nameof(Select), () =>
            {
                textChunk.Metadata.Get<TextRange>()
                    .IfSome(VstoHelpers.SelectRange);
                return Unit.Default;
            }, () => Unit.Default);

        /// <summary>
        /// Any failure, such as having no active window or pane, gives None without logging.
        /// </summary>
        internal static Option<PpViewType> GetViewType(this Presentation presentation) =>
            Try(() => Some(presentation.Application.ActiveWindow.ActivePane.ViewType))
                .IfFail(_ => (Option<PpViewType>)None);

        /// <summary>
        /// The fallback is evaluated only when the getter throws, after the error is logged with
        /// the caller's name and stack trace.
        /// </summary>
        private static T TryGetTAndLog<T>(string callerName, Func<T> getterFunc, Func<T> defaultGetterFunc) =>
            Try(getterFunc).IfFail(ex =>
            {
                LogHost.Default.Error(
                    $"{callerName} - {ex} StackTrace: {ex.StackTrace}",
                    nameof(TryGetTAndLog));
                return defaultGetterFunc();
            });

        /// <summary>
        /// A presentation counts as blank only when it has exactly one slide, that slide uses a
        /// layout named "Title Slide", and every shape either has no text frame, has no text, or
        /// has text that fails IsNotBlank; zero or several slides give false.
        /// </summary>
        public static bool IsBlankPresentation(this Presentation presentation)
        {
            var exit = presentation switch
            {
                {Slides.Count: 1} => presentation.Slides[1] is {CustomLayout.Name: "Title Slide"} slide
                                     && slide.Shapes
                                         .Cast<Shape>()
                                         .All(y => y.HasTextFrame != MsoTriState.msoTrue ||
                                                   y.TextFrame.HasText != MsoTriState.msoTrue ||
                                                   !y.TextFrame.TextRange.Text.IsNotBlank()),
                _ => false
            };
            return exit;
        }
    }
}
