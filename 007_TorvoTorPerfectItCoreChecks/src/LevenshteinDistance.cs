/*
 * Finds proper nouns that occur in two spellings one letter apart, adds terms from the style's
 * find-and-replace table that occur in the text, and packs both into the legacy result arrays.
 * GetInitialList fills those arrays and returns a regex matching every reported form. It rebuilds
 * the lookup field and reads preventDuplicates, so that field must be set before the call for
 * already-fixed pairs to be skipped. Afterwards WrapOldResult turns count columns 2 and 3 into the
 * Bespoke and CaseSensitive flags, and GetFixString moves each location to its row's other form.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Properties;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using TorvoTor.Utilities.Regex;
using LanguageExt;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public class LevenshteinDistance : PerfectItTest
    {
        public LevenshteinDistance(CheckType checkType) : base(checkType) 
        {
            using (EnterExit())
            {
            }
        }

        /// <summary>
        /// Pairs to skip, found as substrings "~first=second~" in either word order; the key built
        /// from the two words is lower-cased before the search, and null or empty skips nothing.
        /// </summary>
        public string preventDuplicates;
        /// <summary>
        /// Candidate words keyed by length, rebuilt on each GetInitialList run; a length with no
        /// words yields an empty sequence, so probing one below the shortest or one past the
        /// longest needs no guard.
        /// </summary>
        public ILookup<int, string> lookup;

        /// <summary>
        /// Proper nouns spelled two ways: capitalised words within a sentence (after a lower-case
        /// word or a comma) that differ from another such word, with the same first letter, by one
        /// letter ("Johnson" and "Jonson"). The rarer spelling is the main form, the commoner the
        /// reverse; a pair already fixed (held in preventDuplicates as "~old=fix~") is not
        /// reported again. A term of the style's find-and-replace table found in the text gives a
        /// bespoke row. String columns 0 and 1 the two forms, the style column the comment, 5 the
        /// detailed explanation; count columns 0 and 1 how often each occurs, 2 set to 1 for a
        /// bespoke row, 3 set to 1 for a case-sensitive one.
        /// </summary>
        public string GetInitialList(ref string[,] arrResultsString, ref int[,] arrResultsCount)
        {
            using (EnterExit())
            {
                // Null input is scanned as empty text, which gives no rows and an empty result.
                var text = InputText ?? string.Empty;
                // Tuple items: first form, second form, count of each, bespoke flag,
                // case-sensitive flag, and the find-replace row index, which is -1 for a spelling
                // pair.
                var rows = new System.Collections.Generic.List<Tuple<string, string, int, int, int, int, int>>();

                var findReplace = StyleData?.FindReplace;
                // Column 0 of each find-replace row is the term, column 1 its replacement, and
                // column 3 "True" in any casing makes the search case-sensitive.
                for (var i = 0; findReplace != null && i <= findReplace.GetUpperBound(0); i++)
                {
                    var find = findReplace.ElementAtOrDefault(i, 0);
                    if (string.IsNullOrEmpty(find))
                        continue;
                    var caseSensitive = string.Equals(findReplace.ElementAtOrDefault(i, 3), bool.TrueString, StringComparison.OrdinalIgnoreCase);
                    // The lookarounds act as whole-word bounds that also work when the term starts
                    // or ends with punctuation; the escaped term is matched literally, so "co" is
                    // not counted inside "cooperate".
                    var count = Regex.Matches(text, @"(?<!\w)" + Regex.Escape(find) + @"(?!\w)", caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase).Count;
                    if (count > 0)
                        rows.Add(Tuple.Create(find, findReplace.ElementAtOrDefault(i, 1) ?? string.Empty, count, 0, 1, caseSensitive ? 1 : 0, i));
                }

                // Capitalised words of four or more letters, lower case after the first, that
                // follow a lower-case letter, comma or semicolon plus whitespace, so
                // sentence-initial words are left out; each exact spelling maps to its number of
                // occurrences.
                var counts = Regex.Matches(text, @"(?<=[\p{Ll},;]\s+)\p{Lu}\p{Ll}{3,}\b")
                    .Cast<Match>()
                    .GroupBy(i => i.Value)
                    .ToDictionary(i => i.Key, i => i.Count());
                lookup = counts.Keys.ToLookup(i => i.Length);
                var done = 0;
                foreach (var word in counts.Keys.OrderBy(i => i, StringComparer.Ordinal))
                {
                    UpdateProgress(done++, counts.Count);
                    // Only words one letter shorter, equal or one longer can be one edit away, so
                    // just these three buckets are compared; the word itself is among them and is
                    // ruled out by its distance of 0, and a word that is the other plus "s"
                    // (Smith, Smiths) is excluded too.
                    foreach (var other in lookup[word.Length - 1].Concat(lookup[word.Length]).Concat(lookup[word.Length + 1]))
                    {
                        // Each pair is met twice; it is taken once, from its rarer (or, at equal
                        // counts, alphabetically later) word.
                        if (other[0] != word[0] || counts[other] < counts[word] ||
                            (counts[other] == counts[word] && string.CompareOrdinal(other, word) > 0) ||
                            MeasureLevenshteinDistance.Compute(word, other) != 1 ||
                            word == other + "s" || other == word + "s")
                            continue;
                        // Both orders of the pair are tested, so a pair recorded either way round
                        // is skipped.
                        if (!string.IsNullOrEmpty(preventDuplicates) &&
                            (preventDuplicates.IndexOf($"~{word}={other}~".ToLower()) > -1 || preventDuplicates.IndexOf($"~{other}={word}~".ToLower()) > -1))
                            continue;
                        // For counts Jonson 2 and Johnson 5 this adds (Jonson, Johnson, 2, 5),
                        // marked case-sensitive and not bespoke; the same pair met from Johnson
                        // was skipped because Jonson is rarer.
                        rows.Add(Tuple.Create(word, other, counts[word], counts[other], 0, 1, -1));
                    }
                }

                // With no rows the ref arrays are left as passed in, and the empty pattern means
                // nothing is searched for.
                if (rows.Count == 0)
                    return string.Empty;

                // Wide enough for both column 5 and the style's comment column, whichever lies
                // further right.
                arrResultsString = new string[rows.Count, Math.Max(6, CheckType.StyleIndex + 1)];
                arrResultsCount = new int[rows.Count, 4];
                for (var i = 0; i < rows.Count; i++)
                {
                    arrResultsString[i, 0] = rows[i].Item1;
                    arrResultsString[i, 1] = rows[i].Item2;
                    // Only find-replace rows carry a comment and an explanation, taken from that
                    // table's columns 2 and 7; findReplace is non-null here because such rows are
                    // only added when it is.
                    if (rows[i].Item7 >= 0)
                    {
                        arrResultsString[i, CheckType.StyleIndex] = findReplace.ElementAtOrDefault(rows[i].Item7, 2);
                        arrResultsString[i, 5] = findReplace.ElementAtOrDefault(rows[i].Item7, 7);
                    }
                    // Count columns 0 and 1 hold the occurrences of each form, 2 the bespoke flag
                    // and 3 the case flag.
                    arrResultsCount[i, 0] = rows[i].Item3;
                    arrResultsCount[i, 1] = rows[i].Item4;
                    arrResultsCount[i, 2] = rows[i].Item5;
                    arrResultsCount[i, 3] = rows[i].Item6;
                }

                // Both forms of every row go into one alternation, with empty replacements
                // dropped; a single pair row gives \b(Jonson|Johnson)\b. Repeated forms are not
                // merged.
                return @"\b(" + string.Join("|", rows.SelectMany(i => new[] { i.Item1, i.Item2 }).Where(i => i.Length > 0).Select(Regex.Escape)) + @")\b";
            }
        }

        public string RemoveEndQuote(string strInput)
        {
            using(EnterExit($"{nameof(strInput)}", strInput))
            {
                // Straight double quotes are removed from the trailing run of , . ? ! and quote
                // characters while the rest of that run stays, so Smith." becomes Smith.
                return Regex.Replace(strInput, @"([,.?!""”]*)$", m => m.Value.Replace("\"", String.Empty));
            }
        }

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, TorvoTor.PerfectIt.Core.DataTypes.Issue textResult, string oldWord, int locationIndex)
        {
            using (EnterExit($"{nameof(spellingService)}", spellingService,
                $"{nameof(locationType)}", locationType,
                $"{nameof(draftData)}", draftData,
                $"{nameof(textResult)}", textResult,
                $"{nameof(oldWord)}", oldWord,
                $"{nameof(locationIndex)}", locationIndex))
            {
                string newWord = string.Empty;

                // A main location takes the reverse text and any other location the main text, so
                // each side is offered its row's other form.
                if (locationType.IsMain)
                {
                    newWord = textResult.ReverseTextFound;
                }
                else
                {
                    newWord = textResult.MainTextFound;
                }

                // Pair rows are case-sensitive (count column 3 is 1, read in WrapOldResult) and
                // keep the form as found; rows that ignore case are passed through
                // MatchCapitalization with the old word.
                if (!textResult.CaseSensitive)
                {
                    newWord = MatchCapitalization(oldWord, newWord);
                }
                return newWord;
            }

        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, TorvoTor.PerfectIt.Core.DataTypes.Issue textResult, string oldWord, string fixWord)
        {
            using(EnterExit($"{nameof(locationType)}", locationType,
                $"{nameof(draftData)}", draftData,
                $"{nameof(textResult)}", textResult,
                $"{nameof(oldWord)}", oldWord,
                $"{nameof(fixWord)}", fixWord))
            {
                // The button label is the fix text itself.
                return fixWord;
            }
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, TorvoTor.PerfectIt.Core.DataTypes.Issue textResult, string oldWord, string fixWord)
        {
            using(EnterExit($"{nameof(locationType)}", locationType,
                $"{nameof(locationIndex)}", locationIndex,
                $"{nameof(draftData)}", draftData,
                $"{nameof(textResult)}", textResult,
                $"{nameof(oldWord)}", oldWord,
                $"{nameof(fixWord)}", fixWord))
            {
                return string.Empty;
            }
        }

        public override string GetResultSummaryString(TorvoTor.PerfectIt.Core.DataTypes.Issue textResult)
        {
            using(EnterExit($"{nameof(textResult)}", textResult))
            {
                // An empty main text gives no summary, which also keeps the last-character check
                // below from running on length 0.
                if (string.IsNullOrEmpty(textResult.MainTextFound))
                    return string.Empty;

                string strReplace = textResult.MainTextFound;

                // Only one trailing space is removed.
                if (strReplace.Substring(strReplace.Length - 1, 1) == " ")
                {
                    strReplace = strReplace.Substring(0, strReplace.Length - 1);
                }

                string options = "Option";
                // A space marks several options, so the label becomes "Options" and the '|'
                // separators are shown as '/'.
                if (strReplace.IndexOf(" ") > -1)
                {
                    options += "s";
                    strReplace = strReplace.Replace('|', '/');
                }

                return $"1 completely unknown word found: \"{strReplace}\" - {options} menu | instead use \"{textResult.ReverseTextFound}\".";

            }
        }

        public override TorvoTor.PerfectIt.Core.DataTypes.Issue WrapOldResult(TorvoTor.PerfectIt.Core.DataTypes.Issue newResult, TestData oldResult, int oldArrayIndex)
        {

            using (EnterExit($"{nameof(newResult)}", newResult,
                $"{nameof(oldResult)}", oldResult,
                $"{nameof(oldArrayIndex)}", oldArrayIndex))
            {
                // Count column 2 is 1 only for find-replace rows.
                newResult.Bespoke = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2) > 0;

                base.WrapOldResult(newResult, oldResult, oldArrayIndex);

                // Set after the base call, so whatever the base sets, the flag kept comes from
                // count column 3; pair rows have 1 there.
                newResult.CaseSensitive = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 3) == 1;
                return newResult;

            }
        }

        public override Validation<TorvoTor.DataTypes.Failure, StyleChoice> Validate(StyleChoice choice)
        {
            using (EnterExit($"{nameof(choice)}", choice))
            {
                // A choice in use must give a replacement and no search term, and an ignored
                // choice the reverse; Bind runs the second rule only when the first passes.
                if (!choice.Ignore)
                {
                    return CommonValidators.ShouldHaveReplaceTerm(choice).Bind(CommonValidators.ShouldNotHaveSearchTerm);
                }
                return CommonValidators.ShouldNotHaveReplaceTerm(choice).Bind(CommonValidators.ShouldHaveSearchTerm);
            }
        }
    }
}
