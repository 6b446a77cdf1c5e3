using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Numbers in text: small numbers written both as numerals ("3") and as words ("three") in the
    /// same document. Column 0 holds the numerals found, column 1 the words, each joined by "|".
    /// </summary>
    public class NumbersInText : PerfectItTest
    {
        /// <summary>The highest number that the check expects to be spelled out.</summary>
        private const int HighestSpelledNumber = 9;

        /// <summary>The words for 0 to 99; the index of a word is its numeral.</summary>
        public static readonly List<string> SpelledNumbers = BuildSpelledNumbers();

        public NumbersInText(CheckType checkType) : base(checkType)
        {
        }

        public NumbersInText(CheckType checkType, ISpellingService spellingService) : this(checkType)
        {
        }

        private static List<string> BuildSpelledNumbers()
        {
            var units = new[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten",
                "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
            var tens = new[] { "", "", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
            var list = new List<string>(units);
            for (var i = 20; i < 100; i++)
                list.Add(i % 10 == 0 ? tens[i / 10] : tens[i / 10] + "-" + units[i % 10]);
            return list;
        }

        /// <summary>
        /// Counts the numerals and the words from one to HighestSpelledNumber. Only when both forms
        /// occur is one result row written; the pattern then finds every form that was counted.
        /// </summary>
        public string GetInitialList(ref string[,] arrString, ref int[,] arrInt, CheckRunType checkRunType)
        {
            var text = InputText ?? string.Empty;
            var words = string.Join("|", SpelledNumbers.Skip(1).Take(HighestSpelledNumber));
            var numerals = Regex.Matches(text, $@"(?<![\d.,:/£$€-])\b[1-{HighestSpelledNumber}]\b(?![.,:/]?\d|%|-)")
                .Cast<Match>().Select(i => i.Value).ToList();
            var spelled = Regex.Matches(text, $@"\b({words})\b(?!-)", RegexOptions.IgnoreCase)
                .Cast<Match>().Select(i => i.Value).ToList();
            UpdateProgress(0, 1);
            UpdateProgress(1);

            if (numerals.Count == 0 || spelled.Count == 0)
                return string.Empty;

            var numeralForms = numerals.Distinct().ToList();
            var spelledForms = spelled.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            // Laid out as Fix and SearchFunctions read a numbers result: column 4 of the strings holds
            // the numbers rule (numbers up to HighestSpelledNumber are spelled out, so a numeral found
            // is offered its word), column 5 of the counts is read with the two counts.
            arrString = new string[1, 6];
            arrInt = new int[1, 6];
            arrString[0, 0] = string.Join("|", numeralForms);
            arrString[0, 1] = string.Join("|", spelledForms);
            arrString[0, 4] = "<less_than_or_equal_to>" + HighestSpelledNumber;
            arrInt[0, 0] = numerals.Count;
            arrInt[0, 1] = spelled.Count;

            return @"(?i)\b(" + string.Join("|", numeralForms.Concat(spelledForms)) + @")\b";
        }

        /// <summary>
        /// A numeral becomes its word and a word its numeral, as the classic fix does.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, int locationIndex)
        {
            if (oldWord.IsNumeric())
            {
                var number = Convert.ToInt32(oldWord);
                return number > 0 && number < SpelledNumbers.Count ? SpelledNumbers[number] : oldWord;
            }

            var position = SpelledNumbers.IndexOf(oldWord.Replace(' ', '-').ToLower());
            return position >= 0 ? Convert.ToString(position) : oldWord;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, string fixWord)
        {
            return fixWord;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue issue, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        public override string GetResultSummaryExamples(Issue textResult, string[,] data)
        {
            return $"{textResult.MainTextFound.Replace("|", ", ")} / {textResult.ReverseTextFound.Replace("|", ", ")}";
        }

        public override string GetResultSummaryString(Issue issue)
        {
            return $"Numbers as numerals ({issue.MainTextFound.Replace("|", ", ")}) and as words ({issue.ReverseTextFound.Replace("|", ", ")}).";
        }
    }
}
