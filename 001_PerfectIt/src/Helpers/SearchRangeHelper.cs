using System.Text.RegularExpressions;
using LanguageExt;

namespace PerfectIt.Helpers
{
    public static class SearchRangeHelper
    {
        /// <summary>
        ///     Checks for the matching of a term to any of the variations
        /// </summary>
        public static bool CheckTermMatchesVariations(this string termRange, Lst<string> variations)
        {
            // If non provided, we dont countenance
            if (string.IsNullOrWhiteSpace(termRange)) return false;

            // The term is lower-cased and the variations are not, so only lower-case variations
            // can match.
            var anyDoBelong = false;

            // If not even a partial match, we skip the explicit check trying to build variation out of term
            if (DoesTermContainAnyVariations(termRange, variations))
            {
                var builder = new System.Text.StringBuilder();

                // Clean term of special characters, symbols and replace w/ space
                termRange = CleanTerm(termRange);

                // Iterate through, building
                for (var i = 0; i < termRange.Length; i++)
                {
                    var @char = termRange[i];
                    var charStr = @char.ToString();

                    // Break if space
                    if (string.IsNullOrWhiteSpace(charStr)) break;

                    builder.Append(charStr);

                    // This is overwritten on each character, so the result reflects only the full
                    // first word of the cleaned term, not any shorter prefix.
                    anyDoBelong = variations.Any(x => x == builder.ToString());
                }
            }

            return anyDoBelong;
        }

        /// <summary>
        ///     Cleans the term
        /// </summary>
        private static string CleanTerm(string termRange)
        {
            // Replace each non-alphanumeric character with a space
            return Regex.Replace(termRange.ToLower(), "[^a-zA-Z0-9]", " ");
        }

        /// <summary>
        ///     Checks if the term contains any of the variations
        /// </summary>
        private static bool DoesTermContainAnyVariations(string termRange, Lst<string> variations)
        {
            // This partial check is a cheap filter before the character-by-character build.
            return variations.Any(termRange.ToLower().Contains);
        }

        /// <summary>
        ///     If the selection of a range is inside of a content control but not within the placeholder text
        ///     we need to jump the range outside of the content control or the entire searchable range will get selected
        ///     If the range is whitin a placeholder within a content control, it will get selected correctly
        /// </summary>
        public static TorvoTor.PerfectIt.Interop.Word.Range JumpOutOfContentControl(
            TorvoTor.PerfectIt.Interop.Word.Range rng)
        {
            if (InContentControl(rng))
            {
                // Collapses the range to a point just after the control, so the search continues
                // past it.
                var contentControlEnd = rng.ParentContentControl.Range.End + 1; // + 1 for the contnet control square marker;
                rng.SetRange(contentControlEnd, contentControlEnd);
            }

            return rng;
        }

        /// <summary>
        ///     If the range is the placeholder there is nothing else to search
        /// </summary>
        public static TorvoTor.PerfectIt.Interop.Word.Range JumpOutOfContentControlPlaceholderText(
            this TorvoTor.PerfectIt.Interop.Word.Range rng)
        {
            // A range in a content control but not on its placeholder is returned unchanged.
            return InContentControlPlaceholder(rng) ? JumpOutOfContentControl(rng) : rng;
        }

        public static bool InContentControl(TorvoTor.PerfectIt.Interop.Word.Range rng)
        {
            return rng.ParentContentControl != null;
        }

        public static bool InContentControlPlaceholder(this TorvoTor.PerfectIt.Interop.Word.Range rng)
        {
            return rng.ParentContentControl != null && rng.ParentContentControl.ShowingPlaceholderText;
        }
    }
}
