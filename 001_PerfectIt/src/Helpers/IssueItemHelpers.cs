/*
 * Marks where a bolded snippet sits in an issue's location text by wrapping it in pipe characters,
 * such as "The |cat| sat". GetTextForIssueItem finds every ordinal occurrence of the bold text
 * with AllIndexesOf. With exactly one occurrence it slices there. With several, it uses the
 * surrounding text, then trimmed forms of it, to pick one, and falls back to the first occurrence.
 * Text on either side of the bold has control characters stripped before the pieces are joined.
 */
using System;
using TorvoTor.Utilities;
using LanguageExt;

namespace PerfectIt.Helpers
{
    public static class IssueItemHelpers
    {
        /// <summary>
        ///     Cleans and replaces control characters
        ///     Word includes lots of funky control characters in text ranges that result in tooltips not displaying and
        ///     condensing text returned for Issue Item Model locations
        /// </summary>
        private static string CleanLocationText(string strTemp)
        {
            // The no-break space becomes an ordinary space rather than being removed, so the words
            // on either side stay apart.
            return strTemp
                   .Replace("\u0002", "") // Start of Text rtf
                   .Replace("\u0007", "") // contains value 7 (appears as \a in C#)
                   .Replace('\t', "") // replace tabs
                   .Replace('\u000B', "") // Vertical tab
                   .Replace('\u000C', "") // Form feed
                   .Replace('\r', "") // Carriage return
                   .Replace('\u000E', "") // Shift out
                   .Replace('\u00A0', " "); // No break space 
        }

        public static Seq<int> AllIndexesOf(this string input, string value)
        {
            // An empty search value would match at every index without advancing, so empty or null
            // arguments return an empty sequence instead.
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(input))
                return Seq<int>.Empty;

            var allIndexes = Seq<int>.Empty;

            // Matches do not overlap because the search resumes just past each hit, so "aaaa" with
            // "aa" gives 0 and 2; IndexOf returning -1 ends the loop.
            for (var index = 0; index >= 0 && index < input.Length;)
            {
                index = input.IndexOf(value, index, StringComparison.Ordinal);

                if (index >= 0)
                {
                    allIndexes = allIndexes.Add(index);
                    index += value.Length;
                }
            }

            return allIndexes;
        }

        public static string GetTextForIssueItem(string inputText, string boldText, string textAround)
        {
            // When the bold text is the whole input there is nothing to mark, so only the trimmed
            // input is returned.
            if (string.IsNullOrEmpty(inputText) || string.IsNullOrEmpty(boldText) ||
                inputText.Trim() == boldText.Trim()) return inputText?.Trim() ?? string.Empty;
            var boldIndexes = AllIndexesOf(inputText, boldText);

            // With no match, the input comes back untouched: it is neither cleaned nor trimmed.
            return boldIndexes.Count switch
                   {
                       0 => inputText,
                       1 => SliceAndAddBars(inputText, boldText, boldIndexes[0]),
                       _ => MultipleBoldsLocateCorrect(boldIndexes, inputText, boldText, textAround)
                   };
        }

        private static string MultipleBoldsLocateCorrect(Seq<int> indexes, string inputText, string boldText,
                                                         string textAround)
        {
            var indexesTextAround = AllIndexesOf(inputText, textAround);

            // A single match of the surrounding text places the bold two characters after that
            // match's start. Several matches are ambiguous, so the first bold occurrence is used.
            return indexesTextAround.Count switch
                   {
                       0 => NoStringAroundBoldSearchForPartial(indexes, inputText, boldText, textAround),
                       1 => SliceAndAddBars(inputText, boldText, indexesTextAround[0] + 2),
                       _ => SliceAndAddBars(inputText, boldText, indexes[0])
                   };
        }

        private static string NoStringAroundBoldSearchForPartial(Seq<int> indexes, string inputText, string boldText,
                                                                 string textAround)
        {
            // textAround must hold at least two characters, or Substring throws. With its first
            // two characters dropped, a match start is used directly as the bold position.
            var textAroundMinusTwoAtStart = textAround.Substring(2, textAround.Length - 2);
            var indexesTextAround = AllIndexesOf(inputText, textAroundMinusTwoAtStart);

            if (indexesTextAround.Count == 1) return SliceAndAddBars(inputText, boldText, indexesTextAround[0]);

            // Otherwise the last two characters are dropped, and the bold is again placed two
            // characters after the match start.
            textAroundMinusTwoAtStart = textAround.Substring(0, textAround.Length - 2);
            indexesTextAround = AllIndexesOf(inputText, textAroundMinusTwoAtStart);

            return indexesTextAround.Count == 1
                   ? SliceAndAddBars(inputText, boldText, indexesTextAround[0] + 2)
                   : SliceAndAddBars(inputText, boldText,
                                     indexes[0]); // if we dont find other text around we just take the first bold - which may leave it at an incorrect inner location
        }

        private static string SliceAndAddBars(string inputText, string boldText, int positionOfBold)
        {
            // Only the text around the bold is cleaned. boldText is inserted as given, in place of
            // the boldText.Length characters at positionOfBold.
            var firstText = CleanLocationText(inputText.Substring(0, positionOfBold));

            var boldEnd = positionOfBold + boldText.Length;
            var textAfterBold = CleanLocationText(inputText.Substring(boldEnd));

            // An empty array makes TrimStart and TrimEnd trim whitespace, so "The cat sat" with
            // "cat" at 4 gives "The |cat| sat".
            var textWithPipes =
                $"{firstText.TrimStart(Array.Empty<char>())}|{boldText}|{textAfterBold.TrimEnd(Array.Empty<char>())}";

            return textWithPipes;
        }
    }
}
