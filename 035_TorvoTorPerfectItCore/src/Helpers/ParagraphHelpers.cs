/*
 * Builds a new paragraph of unknown type from raw text and fills its metadata with a word count
 * and first word. These use the same splitting rules as the memoized functions in
 * ParagraphExtensions, so a later lookup through those extensions gives matching results.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Documents;
using LanguageExt;
using System;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class ParagraphHelpers
    {
        #region Private methods

        /// <summary>
        /// Gets the first word of a string paragraph text, if any.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        /// <remarks>Like equivalent function in the TextAdjuster service but supports a string.</remarks>
        private static string GetFirstWord(this string text) =>
            text?.Split(' ') switch
            {
                null => null,
                { Length: > 0 } => TextAdjuster.GetStrFirstWordFromSplit(text.Split(' ')),
                { Length: 0 } => string.Empty,
            };

        #endregion Private methods

        public static Paragraph<ParagraphMetadata> CreateFromText(string text)
        {
            // Null text gives 0. Any whitespace separates words and empty entries are ignored.
            int wordCount = text?.Trim().Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries).Length ?? 0;
            // Null text gives a null first word rather than throwing.
            string? firstWord = text.GetFirstWord();

            // The same count fills both RangeCountWords and WordCountFromSplit. The upper-case
            // form is culture-invariant, unlike the current-culture ToUpper in
            // ParagraphExtensions.
            var metadata = ParagraphMetadata.Empty.With(
                RangeCountWords: wordCount,
                WordCountFromSplit: wordCount,
                FirstWordFromSplit: firstWord,
                UppercaseFirstWordFromSplit: firstWord?.ToUpperInvariant());

            return Paragraph<ParagraphMetadata>.Empty.With(
                Text: ParagraphText.New(text),
                Type: ParagraphTypeCon.Unknown(),
                Metadata: metadata);
        }
    }
}
