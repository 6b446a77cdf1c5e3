/*
 * Provides one get-and-replace lens for each of the seven sequence fields of
 * ParagraphAdjustmentData. Each lens reads a field directly and "sets" it by calling With, which
 * returns a new instance and leaves the original unchanged. Fields that are not passed to With are
 * taken from the current instance.
 */
using LanguageExt;

using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    public sealed partial class ParagraphAdjustmentData
    {
        /// <summary>
        /// Each public property is expression-bodied, so every read returns the same cached lens
        /// from the nested class instead of building a new one.
        /// </summary>
        public static Lens<ParagraphAdjustmentData, Seq<int>> expectedTypes => Lenses.ExpectedTypesLens;

        public static Lens<ParagraphAdjustmentData, Seq<bool>> isAbstract => Lenses.IsAbstractLens;

        public static Lens<ParagraphAdjustmentData, Seq<int>> wordCountPerParagraph => Lenses.WordCountPerParagraphLens;

        public static Lens<ParagraphAdjustmentData, Seq<int>> figurePoints => Lenses.FigurePointsLens;

        public static Lens<ParagraphAdjustmentData, Seq<int>> simpleHeadingCase => Lenses.SimpleHeadingCaseLens;

        public static Lens<ParagraphAdjustmentData, Seq<string>> upperCaseFirstWords => Lenses.UpperCaseFirstWordsLens;

        public static Lens<ParagraphAdjustmentData, Seq<string>> paragraphStrings => Lenses.ParagraphStringsLens;

        /// <summary>
        /// The lenses are created once, when this nested class is first used, and are reachable
        /// only through the public properties above.
        /// </summary>
        private static class Lenses
        {
            /// <summary>
            /// The setter is curried: it takes the new sequence and returns a function from the old
            /// instance to a new one. For example, setting [1, 2] on x yields a copy whose
            /// ExpectedTypes is [1, 2], while x keeps its own value.
            /// </summary>
            public static readonly Lens<ParagraphAdjustmentData, Seq<int>> ExpectedTypesLens = Lens<ParagraphAdjustmentData, Seq<int>>.New(
                x => x.ExpectedTypes,
                newExpect => x => x.With(ExpectedTypes: newExpect));

            public static readonly Lens<ParagraphAdjustmentData, Seq<bool>> IsAbstractLens = Lens<ParagraphAdjustmentData, Seq<bool>>.New(
                x => x.IsAbstract,
                newAbstract => x => x.With(IsAbstract: newAbstract));

            public static readonly Lens<ParagraphAdjustmentData, Seq<int>> WordCountPerParagraphLens = Lens<ParagraphAdjustmentData, Seq<int>>.New(
                x => x.WordCountPerParagraph,
                newCount => x => x.With(WordCountPerParagraph: newCount));

            public static readonly Lens<ParagraphAdjustmentData, Seq<int>> FigurePointsLens = Lens<ParagraphAdjustmentData, Seq<int>>.New(
                x => x.FigurePoints,
                newFigures => x => x.With(FigurePoints: newFigures));

            public static readonly Lens<ParagraphAdjustmentData, Seq<int>> SimpleHeadingCaseLens = Lens<ParagraphAdjustmentData, Seq<int>>.New(
                x => x.SimpleHeadingCase,
                newSimpleCase => x => x.With(SimpleHeadingCase: newSimpleCase));

            public static readonly Lens<ParagraphAdjustmentData, Seq<string>> UpperCaseFirstWordsLens = Lens<ParagraphAdjustmentData, Seq<string>>.New(
                x => x.UpperCaseFirstWords,
                newUpperCaseFirstWords => x => x.With(UpperCaseFirstWords: newUpperCaseFirstWords));

            /// <summary>
            /// As with the other setters, only this one field is replaced, and the other six are
            /// copied from x by With.
            /// </summary>
            public static readonly Lens<ParagraphAdjustmentData, Seq<string>> ParagraphStringsLens = Lens<ParagraphAdjustmentData, Seq<string>>.New(
                x => x.ParagraphStrings,
                newWords => x => x.With(ParagraphStrings: newWords));
        }
    }
}
