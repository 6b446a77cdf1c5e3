/*
 * Gives ParagraphMetadata a static lens property for each of its 29 fields, each created once by
 * its property initialiser and returned on every read. Every lens reads its field directly and
 * writes by calling With with that single named argument, so a set produces a new instance and the
 * one passed in is never modified.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Gather {
    using LanguageExt;

        partial class ParagraphMetadata {
            /// <summary>
            /// The getter reads BoldBullet; the setter takes a value b and returns a function that
            /// maps an instance a to a.With(BoldBullet: b), which keeps every other field of a.
            /// </summary>
            public static Lens<ParagraphMetadata, bool> boldBullet { get; } =
                Lens<ParagraphMetadata, bool>.New(a => a.BoldBullet,   b => a => a.With(BoldBullet: b));
            public static Lens<ParagraphMetadata, bool> colouredCell { get; } =
                Lens<ParagraphMetadata, bool>.New(a => a.ColouredCell,   b => a => a.With(ColouredCell: b));
            public static Lens<ParagraphMetadata, bool> numbersInTable { get; } =
                Lens<ParagraphMetadata, bool>.New(a => a.NumbersInTable,   b => a => a.With(NumbersInTable: b));
            public static Lens<ParagraphMetadata, bool> borderColour { get; } =
                Lens<ParagraphMetadata, bool>.New(a => a.BorderColour,   b => a => a.With(BorderColour: b));
            public static Lens<ParagraphMetadata, bool> bulletFormat { get; } =
                Lens<ParagraphMetadata, bool>.New(a => a.BulletFormat,   b => a => a.With(BulletFormat: b));
            /// <summary>
            /// The int lenses work the same way: a set with any int, including 0 or a negative
            /// number, is applied because the value reaches With as a non-null nullable int.
            /// </summary>
            public static Lens<ParagraphMetadata, int> columnNumber { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.ColumnNumber,   b => a => a.With(ColumnNumber: b));
            public static Lens<ParagraphMetadata, int> figurePoints { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.FigurePoints,   b => a => a.With(FigurePoints: b));
            public static Lens<ParagraphMetadata, int> headerNumbers { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.HeaderNumbers,   b => a => a.With(HeaderNumbers: b));
            public static Lens<ParagraphMetadata, int> signsOfReference { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.SignsOfReference,   b => a => a.With(SignsOfReference: b));
            public static Lens<ParagraphMetadata, int> inABorder { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.InABorder,   b => a => a.With(InABorder: b));
            public static Lens<ParagraphMetadata, int> paraStop { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.ParaStop,   b => a => a.With(ParaStop: b));
            public static Lens<ParagraphMetadata, int> paraTableCell { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.ParaTableCell,   b => a => a.With(ParaTableCell: b));
            public static Lens<ParagraphMetadata, int> rangeEnd { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.RangeEnd,   b => a => a.With(RangeEnd: b));
            public static Lens<ParagraphMetadata, int> typeOfCharacter { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.TypeOfCharacter,   b => a => a.With(TypeOfCharacter: b));
            public static Lens<ParagraphMetadata, bool> outsideBorder { get; } =
                Lens<ParagraphMetadata, bool>.New(a => a.OutsideBorder,   b => a => a.With(OutsideBorder: b));
            public static Lens<ParagraphMetadata, int> paraPunctuationCode { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.ParaPunctuationCode,   b => a => a.With(ParaPunctuationCode: b));
            public static Lens<ParagraphMetadata, int> placeInTable { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.PlaceInTable,   b => a => a.With(PlaceInTable: b));
            public static Lens<ParagraphMetadata, int> rowNumber { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.RowNumber,   b => a => a.With(RowNumber: b));
            public static Lens<ParagraphMetadata, int> simpleHeadingCase { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.SimpleHeadingCase,   b => a => a.With(SimpleHeadingCase: b));
            /// <summary>
            /// A new Option passes through With as a non-null argument, so setting None through
            /// this lens clears the font name.
            /// </summary>
            public static Lens<ParagraphMetadata, Option<string>> fontName { get; } =
                Lens<ParagraphMetadata, Option<string>>.New(a => a.FontName,   b => a => a.With(FontName: b));
            public static Lens<ParagraphMetadata, int> trackGraphics { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.TrackGraphics,   b => a => a.With(TrackGraphics: b));
            /// <summary>
            /// Setting null through a string lens leaves the field unchanged, because With reads a
            /// null string as keep the current value; the same holds for the two other string
            /// lenses below.
            /// </summary>
            public static Lens<ParagraphMetadata, string> firstForBullets { get; } =
                Lens<ParagraphMetadata, string>.New(a => a.FirstForBullets,   b => a => a.With(FirstForBullets: b));
            public static Lens<ParagraphMetadata, int> expectedParaTypesTestSpecific { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.ExpectedParaTypesTestSpecific,   b => a => a.With(ExpectedParaTypesTestSpecific: b));
            public static Lens<ParagraphMetadata, int> rangeCountWords { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.RangeCountWords,   b => a => a.With(RangeCountWords: b));
            public static Lens<ParagraphMetadata, int> wordCountFromSplit { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.WordCountFromSplit,   b => a => a.With(WordCountFromSplit: b));
            public static Lens<ParagraphMetadata, string> firstWordFromSplit { get; } =
                Lens<ParagraphMetadata, string>.New(a => a.FirstWordFromSplit,   b => a => a.With(FirstWordFromSplit: b));
            public static Lens<ParagraphMetadata, int> testSpecificType { get; } =
                Lens<ParagraphMetadata, int>.New(a => a.TestSpecificType,   b => a => a.With(TestSpecificType: b));
            public static Lens<ParagraphMetadata, string> uppercaseFirstWordFromSplit { get; } =
                Lens<ParagraphMetadata, string>.New(a => a.UppercaseFirstWordFromSplit,   b => a => a.With(UppercaseFirstWordFromSplit: b));
            /// <summary>
            /// The sequence lens replaces the whole sequence, and an empty sequence is applied like
            /// any other value.
            /// </summary>
            public static Lens<ParagraphMetadata, Seq<int>> tableNumberAndHeading { get; } =
                Lens<ParagraphMetadata, Seq<int>>.New(a => a.TableNumberAndHeading,   b => a => a.With(TableNumberAndHeading: b));
}
}
