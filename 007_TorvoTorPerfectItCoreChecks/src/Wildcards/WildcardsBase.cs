namespace TorvoTor.PerfectIt.Core.Checks.Wildcards
{
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Checks;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.Utilities;
    using PerfectIt.DataTypes.Checks;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using TorvoTor.Spelling;

    public abstract class WildcardsBase : PerfectItTest
    {
        public WildcardsBase(CheckType checkType) : base(checkType)
        {
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            // With no main text there is nothing to summarise, so an empty string is returned
            // rather than a partial tag.
            if (String.IsNullOrEmpty(textResult.MainTextFound))
                return String.Empty;
            else if (String.IsNullOrEmpty(textResult.DescriptionOfWildcardPattern))
                return "<Alt>\"" + textResult.MainTextFound + "\" or \"" + textResult.ReverseTextFound + "\"</Alt>";
            else
                return "<Alt>\"" + textResult.MainTextFound + "\" ~ " + textResult.DescriptionOfWildcardPattern + "</Alt>";
        }

        /// <summary>
        /// Builds the fixes a replacement term gives for a word found. Word's replace cannot turn one
        /// wildcard token into several letters, so group references (\1 to \9) are filled from what
        /// the pattern's groups capture in the old word, and each character set such as [sz] is tried
        /// letter by letter. A fix is kept when the spelling service knows all its words, or always
        /// when keepUnknownWords is set. A fix equal to the old word fixes nothing and is left out.
        /// </summary>
        protected IEnumerable<Legacy.TestResultCompilation> ReverseWildCardTest(string strNewWord, string strOldPattern, string strOldWord, ISpellingService spellingService,
            IDraftData draftData, bool keepUnknownWords)
        {
            if (String.IsNullOrEmpty(strNewWord))
                yield break;

            if (Regex.IsMatch(strNewWord, @"\\[1-9]"))
            {
                var oldMatch = Regex.Match(SearchFunctions.PatternWithoutFormatting(strOldWord), SearchFunctions.WordToRegex(SearchFunctions.PatternWithoutFormatting(strOldPattern)));
                strNewWord = Regex.Replace(strNewWord, @"\\([1-9])", m => oldMatch.Groups[int.Parse(m.Groups[1].Value)].Value);
            }

            var variations = new List<string> { String.Empty };
            foreach (Match token in Regex.Matches(strNewWord, @"\[([^\]]+)\]|[^\[]+|\["))
            {
                var letters = token.Groups[1].Success ? ExpandCharacterSet(token.Groups[1].Value).ToList() : new List<string> { token.Value };
                variations = variations.SelectMany(v => letters.Select(l => v + l)).ToList();
            }

            foreach (var variation in variations.Distinct())
            {
                if (variation == strOldWord)
                    continue;

                if (keepUnknownWords || Regex.Matches(variation, @"[\p{L}']+").Cast<Match>().All(w => spellingService.TestWord(w.Value)))
                    yield return new Legacy.TestResultCompilation(strOldWord, variation);
            }
        }

        /// <summary>
        /// The letters of a Word character set: "sz" gives s and z, "a-c" gives a, b and c. A set
        /// starting with "!" stands for any other letter and gives none.
        /// </summary>
        private static IEnumerable<string> ExpandCharacterSet(string set)
        {
            if (set.StartsWith("!"))
                yield break;

            for (var i = 0; i < set.Length; i++)
            {
                if (i + 2 < set.Length && set[i + 1] == '-')
                {
                    for (var c = set[i]; c <= set[i + 2]; c++)
                        yield return c.ToString();
                    i += 2;
                }
                else
                    yield return set[i].ToString();
            }
        }

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);

            // The fourth slot of the legacy result row holds the pattern description; a missing
            // slot yields the default rather than throwing.
            newResult.DescriptionOfWildcardPattern = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);

            return newResult;
        }
    }
}
