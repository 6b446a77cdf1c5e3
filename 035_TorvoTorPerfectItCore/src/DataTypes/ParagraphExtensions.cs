/*
 * Computes a paragraph's first word, upper-cased first word and word count through LanguageExt
 * memo functions keyed on the paragraph's Option<ParagraphText>, so a later call with an equal
 * text returns the cached result instead of splitting again. Each public extension method passes
 * paragraph.Text to its delegate, and the upper-case delegate reuses the first-word delegate.
 */
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Documents;
using LanguageExt;
using System;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    public static class ParagraphExtensions
    {
        #region Private properties

        /// <summary>
        /// A None text or a null Value yields null. Splitting is on single spaces only, so leading
        /// or doubled spaces give empty entries that reach TextAdjuster.GetStrFirstWordFromSplit
        /// unchanged.
        /// </summary>
        private static readonly Func<Option<ParagraphText>, string> GetFirstWordFunction = LanguageExt.Prelude.memo((Option<ParagraphText> a) =>
            a.MatchUnsafe(r => r.Value?.Split(' '), () => null)
            switch
            {
                null => null,
                { Length: > 0 } splitParag => TextAdjuster.GetStrFirstWordFromSplit(splitParag),
                { Length: 0 } => string.Empty,
            }
        );

        /// <summary>
        /// A null separator splits on any whitespace and empty entries are dropped, so " two  words
        /// " counts 2; None or a null Value counts 0.
        /// </summary>
        private static readonly Func<Option<ParagraphText>, int> GetWordCountFunction = LanguageExt.Prelude.memo((Option<ParagraphText> a) =>
            a.Match(text => text.Value?.Trim().Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries).Length ?? 0,
                () => 0));

        /// <summary>
        /// ToUpper uses the current culture, and a null first word stays null.
        /// </summary>
        private static readonly Func<Option<ParagraphText>, string> GetUpperCaseFirstWordFunction = LanguageExt.Prelude.memo((Option<ParagraphText> a) =>
            GetFirstWordFunction(a)?.ToUpper());

        #endregion Private properties

        #region Public methods

        /// <summary>
        /// Gets the first word of a paragraph. Cached for performance.
        /// </summary>
        /// <typeparam name="TParagraphMetadata"></typeparam>
        /// <param name="paragraph"></param>
        /// <returns></returns>
        public static string FirstWord<TParagraphMetadata>(this Paragraph<TParagraphMetadata> paragraph)
            => GetFirstWordFunction(paragraph.Text);

        /// <summary>
        /// Gets the word count of a paragraph. Cached for performance.
        /// </summary>
        /// <typeparam name="TParagraphMetadata"></typeparam>
        /// <param name="paragraph"></param>
        /// <returns></returns>
        public static int WordCount<TParagraphMetadata>(this Paragraph<TParagraphMetadata> paragraph)
            => GetWordCountFunction(paragraph.Text);

        public static string UpperCaseFirstWord<TParagraphMetadata>(this Paragraph<TParagraphMetadata> paragraph)
            => GetUpperCaseFirstWordFunction(paragraph.Text);

        #endregion Public methods
    }
}
