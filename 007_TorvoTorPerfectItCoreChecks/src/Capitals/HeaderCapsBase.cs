using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks.Capitals
{
    /// <summary>
    /// Capitalisation of headings (and of table headings): headings of one level, or table cells
    /// of one kind, written in more than one case style (sentence case, title case, all words
    /// capitalised, upper case, lower case). One result row per paragraph: count column 0 holds
    /// the group, 1 the paragraph's case, 2 the group's most used case and 3 its next most used.
    /// </summary>
    public class HeaderCapsBase : PerfectItTest
    {
        private static readonly string[] MinorWords =
            { "a", "an", "the", "and", "but", "or", "nor", "for", "so", "yet", "as", "at", "by", "in", "of", "off", "on", "per", "to", "up", "via", "vs" };

        private const string WordPattern = @"[A-Za-z][A-Za-z'’-]*";

        public HeaderCapsBase(CheckType checkType) : base(checkType)
        {
        }

        public HeaderCapsBase(CheckType checkType, ISpellingService spellingService) : this(checkType)
        {
        }

        /// <summary>
        /// intHeaderType 100 tests headings (types from 100, grouped by level); any other value
        /// tests table headings and cells (types 9 and 12, grouped by type). Paragraphs start at 1.
        /// </summary>
        public string GetInitialList(ISpellingService spellingService, ref string[,] arrString, ref int[,] arrInt,
            int[] arrExpectedTypes, int intHeaderType, string[] arrParagraphStrings, string listOfAllAcronyms,
            string phrasesInCaps, string[] arrStringFontName, int[,] arrTableNoAndHeading, bool[] arrOutsideBorder,
            int[] arrHeaderNumbers, int[] arrSimpleHeadingCase)
        {
            var count = Math.Min(arrExpectedTypes?.Length ?? 0, arrParagraphStrings?.Length ?? 0);
            var groups = new int[count];
            var cases = new int[count];
            UpdateProgress(0, count);
            for (var para = 1; para < count; para++)
            {
                UpdateProgress(1);
                var type = arrExpectedTypes[para];
                if (intHeaderType == 100)
                    groups[para] = type >= 110 ? type - 109 : type >= 100 ? type - 99 : 0;
                else
                    groups[para] = type == 9 || type == 12 ? type : 0;
                if (groups[para] > 0)
                    cases[para] = GetCase(arrParagraphStrings[para], listOfAllAcronyms, phrasesInCaps);
            }

            arrString = new string[count, 7];
            arrInt = new int[count, 7];
            var found = false;
            foreach (var group in groups.Where(i => i > 0).Distinct())
            {
                var ranked = Enumerable.Range(0, count).Where(i => groups[i] == group && cases[i] > 0)
                    .GroupBy(i => cases[i]).OrderByDescending(i => i.Count()).ThenBy(i => i.Min()).ToList();
                if (ranked.Count < 2)
                    continue;
                found = true;
                foreach (var para in ranked.SelectMany(i => i))
                {
                    arrString[para, 0] = arrParagraphStrings[para];
                    arrInt[para, 0] = group;
                    arrInt[para, 1] = cases[para];
                    arrInt[para, 2] = ranked[0].Key;
                    arrInt[para, 3] = ranked[1].Key;
                }
            }

            if (!found)
            {
                arrString = new string[1, 1];
                arrInt = new int[2, 2];
            }

            return string.Empty;
        }

        /// <summary>
        /// The TitleCase code of a heading; 0 when it has no words to judge or a single word.
        /// Acronyms and words of phrases in caps are left out.
        /// </summary>
        private static int GetCase(string text, string acronyms, string phrasesInCaps)
        {
            var keep = KeptWords(acronyms, phrasesInCaps);
            var allWords = Regex.Matches(text ?? string.Empty, WordPattern).Cast<Match>().Select(i => i.Value).ToList();
            if (allWords.Count > 1 && allWords.All(i => i.ToUpper() == i))
                return TitleCase.bytUpperCase;
            var words = allWords.Where(i => !IsKept(i, keep, true)).ToList();
            if (words.Count == 0)
                return 0;
            if (char.IsLower(words[0][0]))
                return TitleCase.bytLowerCase;
            if (words.Count == 1)
                return 0;
            var rest = words.Skip(1).ToList();
            if (rest.All(i => char.IsLower(i[0])))
                return TitleCase.bytSentenceCase;
            if (rest.All(i => char.IsUpper(i[0])))
                return rest.Any(IsMinor) ? TitleCase.bytAllWordsStartCaps : TitleCase.bytSmartCase;
            return rest.All(i => IsMinor(i) ? char.IsLower(i[0]) : char.IsUpper(i[0])) ? TitleCase.bytSmartCase : 0;
        }

        /// <summary>
        /// Rewrites text in a case level: 1 title case, 2 sentence case, 3 all words capitalised,
        /// 4 upper case, any other lower case. Acronyms, words of phrases in caps and words in
        /// upper case keep their form; words in the smart lists take the form written there.
        /// </summary>
        public string ConvertCase(ISpellingService spellingService, int level, string text, string acronyms,
            string phrasesInCaps, ref bool caseChanged, string smartLowerList, string smartUpperList)
        {
            var keep = KeptWords(acronyms, phrasesInCaps);
            var upperKept = (text ?? string.Empty).ToUpper() != text;
            var smart = ((smartLowerList ?? string.Empty) + "," + (smartUpperList ?? string.Empty)).Split(',')
                .Select(i => i.Trim()).Where(i => i.Length > 0).ToList();
            var index = 0;
            var result = Regex.Replace(text ?? string.Empty, WordPattern, m =>
            {
                var word = m.Value;
                var first = index++ == 0;
                if (IsKept(word, keep, upperKept))
                    return word;
                var listed = smart.FirstOrDefault(i => string.Equals(i, word, StringComparison.OrdinalIgnoreCase));
                if (listed != null)
                    return listed;
                switch (level)
                {
                    case 1:
                        return first || !IsMinor(word) ? Capitalise(word) : word.ToLower();
                    case 2:
                        return first ? Capitalise(word) : word.ToLower();
                    case 3:
                        return Capitalise(word);
                    case 4:
                        return word.ToUpper();
                    default:
                        return word.ToLower();
                }
            });
            caseChanged = result != text;
            return result;
        }

        private static HashSet<string> KeptWords(string acronyms, string phrasesInCaps)
        {
            return new HashSet<string>(((acronyms ?? string.Empty) + ";" + (phrasesInCaps ?? string.Empty))
                .Split(';', ' ').Where(i => i.Length > 0));
        }

        /// <summary>
        /// Words in upper case count as acronyms only when upperKept is set, so that a heading
        /// wholly in upper case can still be rewritten.
        /// </summary>
        private static bool IsKept(string word, HashSet<string> keep, bool upperKept)
        {
            return keep.Contains(word) || (upperKept && word.Length > 1 && word.ToUpper() == word);
        }

        private static bool IsMinor(string word) => MinorWords.Contains(word.ToLower());

        private static string Capitalise(string word) =>
            char.ToUpper(word[0]) + (word.ToUpper() == word ? word.Substring(1).ToLower() : word.Substring(1));

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, int locationIndex)
        {
            return oldWord;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, string fixWord)
        {
            return fixWord;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue issue, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        public override string GetResultSummaryString(Issue issue)
        {
            return $"Headings of one kind in different capitalisation ({issue.MainLocationsCount} and {issue.ReverseLocationsCount}).";
        }
    }
}
