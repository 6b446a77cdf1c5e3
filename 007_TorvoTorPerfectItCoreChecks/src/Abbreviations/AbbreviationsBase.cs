using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.Abbreviations;
using TorvoTor.Utilities;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    /// <summary>
    /// Base of the abbreviation checks, also run directly to build what they share: the list of
    /// all acronyms in the text (';'-separated), the acronym table (acronymMatches: column 1 the
    /// acronym, 2 its first definition, 3 a second different definition, 4 all definitions joined
    /// by '|', 5 the number of definitions, 6 the position of the first definition, 7 the text of
    /// the first definition with its bracket) and the sentences that hold the acronyms.
    /// </summary>
    public class AbbreviationsBase : PerfectItTest
    {
        /// <summary>
        /// The order of the terms when an abbreviation is fixed: true gives "Term (ABC)".
        /// </summary>
        public static class AbbreviationTermOrderWhenFixedOption
        {
            public const bool AbbreviationTermAbbreviation = true;
        }

        private static readonly string[] MinorWords = { "a", "an", "and", "for", "in", "of", "on", "the", "to" };

        public string docTextForRegex;
        public bool blnHitError;
        public string ListOfAllAcronyms;
        public string[,] acronymMatches;
        public SentenceToInvestigate[] sentences;

        public AbbreviationsBase(CheckType checkType) : base(checkType)
        {
        }

        public AbbreviationsBase(CheckType checkType, ISpellingService spellingService) : this(checkType)
        {
        }

        private string Text => docTextForRegex ?? InputText ?? string.Empty;

        /// <summary>
        /// Finds the acronyms of the text (those in two forms become the results) and keeps all of
        /// them in ListOfAllAcronyms.
        /// </summary>
        public string GetInitialList(ref string[,] arrString, ref int[,] arrInt, CheckId checkId)
        {
            string pattern;
            Seq<string> collected;
            (arrString, arrInt, pattern, collected) = AcronymFinder.FindAcronymsInText(UpdateProgress, checkId, StyleData, Text);
            ListOfAllAcronyms = string.Join(";", collected.Where(i => !string.IsNullOrEmpty(i)).Distinct());
            return pattern;
        }

        /// <summary>
        /// Builds acronymMatches from ListOfAllAcronyms, with the definitions found in the text:
        /// "Term Words (TW)" or "TW (Term Words)". Returns the pattern that finds the acronyms.
        /// </summary>
        public string AcronymsSentenceMethod()
        {
            var excluded = (StyleData?.Exclude ?? string.Empty).Split(Separators.StyleItemSeparator).Where(i => i.Length > 0).ToSeq();
            var sorted = (ListOfAllAcronyms ?? string.Empty).GetSortedAcronyms(StyleData?.BespokeExists ?? false, StyleData?.FindReplace, excluded);
            var matches = sorted.AddAcronymsToArray();
            for (var row = 0; row <= matches.GetUpperBound(0); row++)
            {
                if (string.IsNullOrEmpty(matches[row, 1]))
                    continue;
                var definitions = FindDefinitions(matches[row, 1]);
                var distinct = definitions.Select(i => i.Definition).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                if (definitions.Count == 0)
                    continue;
                matches[row, 2] = distinct[0];
                matches[row, 3] = distinct.Count > 1 ? distinct[1] : null;
                matches[row, 4] = string.Join("|", distinct);
                matches[row, 5] = definitions.Count.ToString();
                matches[row, 6] = definitions[0].Index.ToString();
                matches[row, 7] = definitions[0].Site;
            }

            acronymMatches = matches;
            return sorted.GetAcronymListPattern();
        }

        /// <summary>
        /// Each place a definition stands, in text order: the definition, where its site starts and
        /// the site's text.
        /// </summary>
        private List<(string Definition, int Index, string Site)> FindDefinitions(string acronym)
        {
            var letters = Regex.Replace(acronym, "s$", string.Empty).Where(char.IsLetter).Select(char.ToUpper).ToArray();
            var found = new List<(string, int, string)>();
            var escaped = Regex.Escape(acronym);
            foreach (Match m in Regex.Matches(Text, @"((?:[\w’'-]+ ){1," + (letters.Length * 2 + 2) + @"})\(" + escaped + @"\)"))
            {
                var words = m.Groups[1].Value.Trim().Split(' ');
                var index = letters.Length - 1;
                var start = words.Length;
                for (var w = words.Length - 1; w >= 0 && index >= 0; w--)
                {
                    if (char.ToUpper(words[w][0]) == letters[index]) { index--; start = w; }
                    else if (!MinorWords.Contains(words[w].ToLower())) break;
                }

                if (index < 0)
                {
                    var definition = string.Join(" ", words.Skip(start));
                    found.Add((definition, m.Index + m.Groups[1].Value.LastIndexOf(definition), definition + " (" + acronym + ")"));
                }
            }

            foreach (Match m in Regex.Matches(Text, @"\b" + escaped + @" \(([^()]+)\)"))
            {
                var initials = m.Groups[1].Value.Split(' ').Where(i => i.Length > 0 && !MinorWords.Contains(i.ToLower())).Select(i => char.ToUpper(i[0]));
                if (initials.SequenceEqual(letters))
                    found.Add((m.Groups[1].Value, m.Index, m.Value));
            }

            return found.OrderBy(i => i.Item2).ToList();
        }

        /// <summary>
        /// The sentences that hold an acronym or the upper-case form of a definition.
        /// </summary>
        public void SetAcroLocations()
        {
            var marker = LogStrings.SentenceToInvestigateHelper_FindMatchingPerfectItAcronymsFromUppercaseDefinition_at_symbol;
            var matches = acronymMatches ?? new string[0, 18];
            var definitions = Enumerable.Range(0, matches.GetLength(0))
                .Select(i => string.IsNullOrEmpty(matches[i, 2]) ? null : marker + matches[i, 2].ToUpper() + marker).ToArray();
            var acronyms = Enumerable.Range(0, matches.GetLength(0)).Select(i => matches[i, 1]).Where(i => !string.IsNullOrEmpty(i)).ToArray();
            var locations = acronyms.GetAcronymListPattern().GetRegexMatchesForAcronymList(Text);
            sentences = SentenceToInvestigateHelper.GetSentencesToInvestigate(definitions, locations.IfNoneUnsafe((MatchCollection)null), acronymMatches);
        }

        /// <summary>
        /// Writes one result row per defined acronym that breaks the rule of checkId: defined in
        /// two ways (23), used before its definition (25), defined twice (27), its term spelled
        /// out after the definition (31), or used once or never after the definition (33).
        /// </summary>
        public string AcronymSentenceReturnMatches(ILoggerService logger, ref string[,] arrString, ref int[,] arrInt, CheckId checkId, bool inAspose)
        {
            var rows = new List<(string[] Strings, int[] Counts, string Pattern)>();
            var matches = acronymMatches ?? new string[0, 18];
            UpdateProgress(0, matches.GetLength(0));
            for (var row = 0; row < matches.GetLength(0); row++)
            {
                UpdateProgress(1);
                var acronym = matches[row, 1];
                var definition = matches[row, 2];
                if (string.IsNullOrEmpty(acronym) || string.IsNullOrEmpty(definition))
                    continue;
                var site = matches[row, 7];
                var siteIndex = Convert.ToInt32(matches[row, 6]);
                var uses = Regex.Matches(Text, @"(?<![\w(])" + Regex.Escape(acronym) + @"(?![\w)])").Cast<Match>().Select(i => i.Index).ToList();
                var termsAfter = Regex.Matches(Text.Substring(siteIndex + site.Length), @"\b" + Regex.Escape(definition) + @"\b(?! \()", RegexOptions.IgnoreCase).Count;
                var acronymPattern = @"\b" + Regex.Escape(acronym) + @"\b";

                switch ((int)checkId)
                {
                    case 23 when !string.IsNullOrEmpty(matches[row, 3]):
                        rows.Add((new[] { matches[row, 3], definition, definition, matches[row, 3], acronym }, new[] { 1, 1 },
                            Regex.Escape(definition) + "|" + Regex.Escape(matches[row, 3])));
                        break;
                    case 25 when uses.Any(i => i < siteIndex):
                        rows.Add((new[] { acronym, null, definition, acronym, definition },
                            new[] { uses.Count(i => i < siteIndex) + 1, uses.Count(i => i < siteIndex) }, acronymPattern + "|" + Regex.Escape(site)));
                        break;
                    case 27 when Convert.ToInt32(matches[row, 5]) > 1:
                        rows.Add((new[] { site, acronym, definition, null, matches[row, 4] }, new[] { Convert.ToInt32(matches[row, 5]), 0 },
                            Regex.Escape(definition) + @" \(" + Regex.Escape(acronym) + @"\)"));
                        break;
                    case 31 when termsAfter > 0:
                        rows.Add((new[] { definition, acronym, acronym, definition }, new[] { termsAfter + 1, 0 },
                            @"\b" + Regex.Escape(definition) + @"\b"));
                        break;
                    case 33 when uses.Count(i => i > siteIndex) <= 1:
                        rows.Add((new[] { acronym, null, acronym, definition }, new[] { uses.Count(i => i > siteIndex) + 1, 0 }, acronymPattern));
                        break;
                }
            }

            // No row: the check's results are CheckRunner's empty ones, not the acronyms in two forms
            // GetInitialList may have left in the arrays.
            if (rows.Count == 0)
            {
                arrString = new string[1, 1];
                arrInt = new int[2, 2];
                return string.Empty;
            }

            arrString = new string[rows.Count, 6];
            arrInt = new int[rows.Count, 3];
            for (var row = 0; row < rows.Count; row++)
            {
                for (var col = 0; col < rows[row].Strings.Length; col++)
                    arrString[row, col] = rows[row].Strings[col];
                arrInt[row, 0] = rows[row].Counts[0];
                arrInt[row, 1] = rows[row].Counts[1];
            }

            return "(" + string.Join("|", rows.Select(i => i.Pattern).Distinct()) + ")";
        }

        /// <summary>
        /// Abbreviations used without a definition (or, for the table of abbreviations, every
        /// acronym with its definition). Returns the pattern that finds them.
        /// </summary>
        public string AcronymsWithoutDefintitions(ref string[,] arrString, ref int[,] arrInt, CheckId checkId, int[] arrExpectedParaTypes, string[] arrStrFirstWordsSplit)
        {
            (arrString, arrInt, acronymMatches) = AbbreviationsHelpers.AcronymsWithoutDefinitions(checkId, StyleData,
                arrExpectedParaTypes, arrStrFirstWordsSplit, acronymMatches ?? new string[0, 18], docTextForRegex, InputText);
            var found = arrString;
            var acronyms = Enumerable.Range(0, found?.GetLength(0) ?? 0).Select(i => found[i, 0]).Where(i => !string.IsNullOrEmpty(i)).Distinct().ToList();
            return acronyms.Count == 0 ? string.Empty : @"\b(" + string.Join("|", acronyms.Select(Regex.Escape)) + @")\b";
        }

        /// <summary>
        /// The table of abbreviations: one line per acronym, the acronym and its definition parted
        /// by a tab, in the order of the rows.
        /// </summary>
        public string GenerateTableOfAbbrevs(int[,] arrInt, string[,] arrString)
        {
            var lines = Enumerable.Range(0, arrString?.GetLength(0) ?? 0)
                .Where(i => !string.IsNullOrEmpty(arrString[i, 0]))
                .Select(i => arrString[i, 0] + "\t" + (arrString.GetLength(1) > 1 ? arrString[i, 1] : string.Empty));
            return string.Join("\r", lines);
        }

        /// <summary>The first definition of each acronym, ';'-separated.</summary>
        public string ListOfAcronymDefinitions()
        {
            var matches = acronymMatches ?? new string[0, 18];
            return string.Join(";", Enumerable.Range(0, matches.GetLength(0)).Select(i => matches[i, 2]).Where(i => !string.IsNullOrEmpty(i)));
        }

        /// <summary>
        /// Widens start and end in InputText to the whole words around them and returns that text.
        /// </summary>
        public string ExpandWord(ref int start, ref int end)
        {
            var text = InputText ?? string.Empty;
            while (start > 0 && IsWordCharacter(text[start - 1]))
                start--;
            while (end < text.Length && IsWordCharacter(text[end]))
                end++;
            return text.Substring(start, end - start);
        }

        private static bool IsWordCharacter(char c) => char.IsLetterOrDigit(c) || c == '-' || c == '\'' || c == '’';

        /// <summary>
        /// A definition can be fixed only where the text holds both the abbreviation and its
        /// definition.
        /// </summary>
        public bool CanAcroBeFixed(string rangeText, string abbreviation, string definition)
        {
            var text = (rangeText ?? string.Empty).ToUpper();
            return !string.IsNullOrEmpty(abbreviation) && !string.IsNullOrEmpty(definition) &&
                   text.Contains(abbreviation.ToUpper()) && text.Contains(definition.ToUpper());
        }

        /// <summary>
        /// Phrases in capitals inside the term: their count and the phrases from column 5.
        /// </summary>
        protected void WrapOldResultInternalPhrases(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            newResult.InternalPhrases = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 5);
            newResult.CountInternalPhrases = string.IsNullOrEmpty(newResult.InternalPhrases) ? 0 : newResult.InternalPhrases.Split(';').Length;
        }

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            return oldWord;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return fixWord;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            return textResult.MainTextFound;
        }
    }
}
