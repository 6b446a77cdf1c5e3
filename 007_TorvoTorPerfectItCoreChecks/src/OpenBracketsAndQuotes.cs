using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Open brackets and quotes: a bracket or curly quote opened in a paragraph and not closed
    /// after it in the same paragraph. One result row per kind of symbol: column 0 holds the
    /// first unclosed opening (the symbol and up to four words after it).
    /// </summary>
    public class OpenBracketsAndQuotes : PerfectItTest
    {
        private const string Symbols = "()[]‘’“”";

        public OpenBracketsAndQuotes() : base(CheckTypes.OpenBrackets)
        {
        }

        public OpenBracketsAndQuotes(ISpellingService spellingService) : this()
        {
        }

        /// <summary>
        /// The kind of the first character of symbol; any other character is Unknown.
        /// </summary>
        public OpenAndClosedSymbols GetSymbolType(string symbol)
        {
            var index = string.IsNullOrEmpty(symbol) ? -1 : Symbols.IndexOf(symbol[0]);
            return index < 0 ? OpenAndClosedSymbols.Unknown : (OpenAndClosedSymbols)index;
        }

        /// <summary>
        /// Paragraph strings start at 1, as gathered. A right single quote followed by a letter is
        /// an apostrophe, not a closing quote.
        /// </summary>
        public string GetInitialList(ref string[,] arrString, ref int[,] arrInt, string[] arrParagraphStrings)
        {
            var paragraphs = arrParagraphStrings ?? new string[0];
            var firstOpen = new Dictionary<int, string>();
            var counts = new Dictionary<int, int>();
            UpdateProgress(0, paragraphs.Length);

            for (var para = 1; para < paragraphs.Length; para++)
            {
                UpdateProgress(1);
                var text = paragraphs[para] ?? string.Empty;
                var kinds = text.Select((c, i) => IsSymbol(text, i) ? (int)GetSymbolType(c.ToString()) : -1).ToArray();
                for (var i = 0; i < text.Length; i++)
                {
                    // Only opening kinds (even ids) are tested: opened from here on more often
                    // than closed means this one stays open.
                    if (kinds[i] < 0 || kinds[i] % 2 == 1)
                        continue;
                    var opened = kinds.Skip(i).Count(k => k == kinds[i]);
                    var closed = kinds.Skip(i).Count(k => k == kinds[i] + 1);
                    if (opened <= closed)
                        continue;
                    if (!firstOpen.ContainsKey(kinds[i]))
                        firstOpen[kinds[i]] = Regex.Match(text.Substring(i), @"^.[^\s]*(?: [^\s]+){0,3}").Value;
                    counts[kinds[i]] = counts.TryGetValue(kinds[i], out var count) ? count + 1 : 1;
                }
            }

            if (counts.Count == 0)
                return string.Empty;

            var kindsFound = counts.Keys.OrderBy(i => i).ToList();
            arrString = new string[kindsFound.Count, 2];
            arrInt = new int[kindsFound.Count, 2];
            for (var row = 0; row < kindsFound.Count; row++)
            {
                arrString[row, 0] = firstOpen[kindsFound[row]];
                arrInt[row, 0] = counts[kindsFound[row]];
            }

            var openers = Regex.Escape(string.Concat(kindsFound.Select(i => Symbols[i])));
            return "[" + openers + @"]((e\.g\.|i\.e\.) )?[^\s" + openers + @"]+( [^\s" + openers + @"]+){0,3}";
        }

        private bool IsSymbol(string text, int index)
        {
            return Symbols.IndexOf(text[index]) >= 0 &&
                   !(text[index] == '’' && index + 1 < text.Length && char.IsLetter(text[index + 1]));
        }

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, int locationIndex)
        {
            return oldWord;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue issue, string oldWord, string fixWord)
        {
            return "Close the bracket or quote, or remove it.";
        }

        public override string GetResultSummaryString(Issue issue)
        {
            return $"{issue.MainTextFound} is not closed ({issue.MainLocationsCount}).";
        }
    }
}
