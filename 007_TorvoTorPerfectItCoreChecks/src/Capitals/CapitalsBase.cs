using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using System;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace TorvoTor.PerfectIt.Core.Checks.Capitals
{
    public class CapitalsBase : PerfectItTest
    {
        public string strThingsInCaps;
        public string[,] arrCapsWithinCappedPhrases;

        public CapitalsBase(CheckType checkType):base(checkType)
        {
        }

        internal static bool IgnorePhraseInCaps(LanguageExt.Seq<string> dontMatchCapitals, LanguageExt.Seq<string> acronymsToExcludeUCase, string phraseInCaps)
        {
            // Both lists are compared with the upper-cased phrase, so their entries must be upper
            // case. Only exact whole-phrase matches exclude a phrase.
            var ucasedToCheck = phraseInCaps.ToUpper();

            return dontMatchCapitals.Contains(ucasedToCheck) ||
                   acronymsToExcludeUCase.Contains(ucasedToCheck) ||
                   (phraseInCaps.AllRomanNumerals(false));
        }

        /// <summary>
        /// This function will move everything in the sorted parallel arrays so that everything with the
        /// string in arrStringResults[x,0] which contains the capitalised phrase in arrStringResults[intyaz, 0]
        /// is moved up to intyaz. So in normal use it's moving, say, CIA to the top of the list
        /// Also arrSortedWithinStrings contains everything sorted by word - so this also has to move
        /// the sorted array entries about. For multiple versions of e.g. CIA to work, the sorted
        /// array must also be updated as we go, so we pass this array back.
        /// </summary>
        public static (string[,] strResults, int[,] cntResults, string[,] sorted) SortCapsWithinCaps(
            string[,] arrStringResults,
            int[,] arrCountResults,
            string[,] arrSortedWithinStrings,
            int intNonBlanks, 
            int lngTopOfArray)
        {
            // build a single array of caps to sort
            string[] shortCaps = new string[intNonBlanks + 1];
            for (int intCounter = 0; intCounter <= intNonBlanks; intCounter++)
            {
                // shortCaps is an upper-cased copy kept in step with the row moves, so containment
                // tests below ignore case. All three arrays need at least intNonBlanks + 1 rows.
                shortCaps[intCounter] =
                    arrStringResults.ElementAtOrDefault(intCounter, 0)?.ToUpper();
            }

            for (int intYaz = 0; intYaz <= intNonBlanks; intYaz++)
            {
                string strCappedPhrase = shortCaps.ElementAtOrDefault(intYaz);
                if (string.IsNullOrEmpty(strCappedPhrase) == false)
                {
                    // exclude the one that's at the top we're comparing against

                    if (intYaz != lngTopOfArray)
                    {
                        // we need to move any OTHER nested things to just below
                        // the capitalised phrase, so let's loop through everything from the capitalised
                        // phrase to the end, and if it contains our phrase, we'll move it then.
                        for (int intJ = intYaz + 1; intJ <= intNonBlanks; intJ++)
                        {
                            string caseToTest = shortCaps.ElementAtOrDefault(intJ);
                            if (string.IsNullOrEmpty(caseToTest) == false)
                            {
                                // strCappedPhrase keeps the phrase read before any moves, so every
                                // later row containing it is pulled up, even after
                                // shortCaps[intYaz] has been replaced.
                                if (caseToTest.IndexOf(strCappedPhrase) > -1)
                                {
                                    string savedCaseFrom = caseToTest;
                                    // Row intJ is copied before the shift because the shift
                                    // overwrites it.
                                    string[] arrTempCaseMove = TorvoTor.Utilities.ArrayExtensions.Slice(arrStringResults, intJ).ToArray();
                                    int[] arrTempCountMove = TorvoTor.Utilities.ArrayExtensions.Slice(arrCountResults, intJ).ToArray();
                                    string[] arrTempSortedMove = TorvoTor.Utilities.ArrayExtensions.Slice(arrSortedWithinStrings, intJ).ToArray();

                                    // Rows intYaz..intJ-1 move down one place, starting from the
                                    // bottom so each row is copied before it is overwritten. For
                                    // example, with intYaz = 2 and intJ = 5, row 4 goes to 5, then
                                    // 3 to 4, then 2 to 3, and the saved row 5 then lands at 2.
                                    for (int intCounter = 0; intCounter < (intJ - intYaz); intCounter++)
                                    {
                                        // shift it all down one place towards the other end of the array...
                                        int intShiftFrom = intJ - intCounter - 1;

                                        arrStringResults = arrStringResults.UpdateRow(intShiftFrom + 1, TorvoTor.Utilities.ArrayExtensions.Slice(arrStringResults, intShiftFrom).ToArray());
                                        arrCountResults = arrCountResults.UpdateRow(intShiftFrom + 1, TorvoTor.Utilities.ArrayExtensions.Slice(arrCountResults, intShiftFrom).ToArray());
                                        arrSortedWithinStrings = arrSortedWithinStrings.UpdateRow(intShiftFrom + 1, TorvoTor.Utilities.ArrayExtensions.Slice(arrSortedWithinStrings, intShiftFrom).ToArray());
                                        // shortCaps must shift with the rows, or later containment
                                        // tests would read the wrong phrase.
                                        shortCaps[intShiftFrom + 1] =
                                            shortCaps.ElementAtOrDefault(intShiftFrom);
                                    }

                                    arrStringResults = arrStringResults.UpdateRow(intYaz, arrTempCaseMove);
                                    arrCountResults = arrCountResults.UpdateRow(intYaz, arrTempCountMove);
                                    arrSortedWithinStrings = arrSortedWithinStrings.UpdateRow(intYaz, arrTempSortedMove);
                                    shortCaps[intYaz] = savedCaseFrom;
                                }
                            }
                        }
                    }
                }
            }

            return (arrStringResults, arrCountResults, arrSortedWithinStrings);
        }

        /// <summary>
        /// Rebuild the sorted array so that each result row gets the associated words of the
        /// first sorted entry that matches it.
        /// This is going to be slow as it's an O(n^2) algorithm so I only want to call it
        /// once I have the final displayable results
        /// </summary>
        private static string[,] RebuildSortedArray(int count, string[,] results, string[] sortedCaps, string[,] sortedWithin)
        {
            // Columns 1 to 20 hold associated words; column 0 is left null.
            var arrNewSortedWithinStrings = new string[count + 1, 21];

            for (int intCounter = 0; intCounter <= count; intCounter++)
            {
                string strSearchTerm;

                if (string.IsNullOrEmpty(results.ElementAtOrDefault(intCounter, 0)) == false)
                {
                    strSearchTerm = results.ElementAtOrDefault(intCounter, 0).ToUpper();

                    for (int intSorted = 0; intSorted <= count; intSorted++)
                    {
                        var strSearchResults = sortedCaps.ElementAtOrDefault(intSorted);

                        // sortedCaps must hold upper-case text because the search term is
                        // upper-cased. Only the first matching sorted entry is copied.
                        if (strSearchResults == strSearchTerm)
                        {
                            // if a non blank entry in the sorted array IS the same as a non-blank entry in the 
                            // results array (at intCounter) then we'll copy from the sorted words to the 
                            // array we're building to send back

                            for (int intX = 1; intX <= 20; intX++)
                            {
                                // Words are copied until the first blank one, so the word lists
                                // must be contiguous from column 1.
                                if (string.IsNullOrEmpty(sortedWithin.ElementAtOrDefault(intSorted, intX)))
                                    break;

                                arrNewSortedWithinStrings[intCounter, intX] = sortedWithin[intSorted, intX];
                            }

                            break;
                        }
                    }
                }
            }

            return arrNewSortedWithinStrings;
        }

        public bool BlnTestNoFullStop(string strToCheck, int iPointWhereStart)
        {
            bool blnTestNoFullStop = true;

            for (int i = 1; i <= 4; i++)
            {
                if ((iPointWhereStart - i >= 0))
                {
                    // At most the four characters before iPointWhereStart are examined; a letter,
                    // including a foreign one, ends the scan and the result stays true, meaning no
                    // sentence end sits before this point.
                    char chrChar = strToCheck.ToUpper()[iPointWhereStart - i];
                    if (chrChar.IsLowercase() || chrChar.IsUppercase() || chrChar.IsForeignLetter())
                    {
                        break;
                    }

                    // control characters
                    if (chrChar < 0x20)
                    {
                        return false;
                    }

                    // The character has been upper-cased, so these cases compare against
                    // punctuation and space only. A space keeps scanning, a comma ends it as true,
                    // and sentence-ending marks or an ellipsis end it as false.
                    switch ((int)chrChar)
                    {
                        case (0x20): // Spaces - keep looking - these are OK
                            break;
                        case (0x2C):    // Commas pass - they're OK
                            return true;
                        case (0x21):    // !
                        case (0x2E):    // .
                        case (0x3A):    // :
                        case (0x3F):    // ?
                            return false;
                        case (0x29):    // e.g. (a), etc)
                            // A closing bracket is read as a list marker such as "(a)", "1)" or
                            // "(iv)", after which a capital is expected, so most paths here return
                            // false.
                            if (iPointWhereStart > 3)
                            {
                                chrChar = strToCheck.ToUpper()[iPointWhereStart - i - 1];
                                // A digit before the bracket, as in "3) Next", counts as a list
                                // marker.
                                if (chrChar.IsNumeric())
                                {
                                    return false;
                                }
                                if (chrChar.IsLowercase() || chrChar.IsUppercase())
                                {
                                    if (iPointWhereStart - i - 2 < 0)
                                    {
                                        break;
                                    }
                                    var strOneWord = strToCheck.Substring(iPointWhereStart - i - 2, 1).ToUpper();
                                    if (strOneWord[0].IsLowercase() || strOneWord[0].IsUppercase())
                                    {
                                        strOneWord = strOneWord + Convert.ToString(chrChar);
                                        // Two letters before the bracket that form a Roman
                                        // numeral, e.g. "(iv)" giving "IV", count as a list marker
                                        // and return false. A word ending such as "etc)" gives a
                                        // non-numeral pair and returns true.
                                        return !(strOneWord.AllRomanNumerals(false));
                                    }
                                    return false;
                                }
                                break;
                            }

                            return false;
                        case (0x2026):
                            return false;
                    }
                }

            }
            // Reached when all four preceding characters are spaces or the start of the string is
            // hit, so capitals at the very start pass as true.
            return blnTestNoFullStop;
        }

        /// <summary>
        /// This is an instance of the abstract method that should be implemented to construct
        /// the 'Change to' string for the text found.
        /// </summary>
        /// <summary>
        /// Capitalisation of phrases: a phrase capitalised within a sentence ("the Chief
        /// Executive") that the document also writes in lower case ("the chief executive").
        /// Acronyms, defined phrases and Roman numerals are left out. Every phrase capitalised
        /// within a sentence is kept in strThingsInCaps as " phrase phrase " for the header and
        /// list checks. A term of the style's find-and-replace table found in the text gives a
        /// bespoke row. Each row: string columns 0 the capitalised form, 1 the lower-case form, the
        /// check's style column the comment, 6 the detailed explanation; count columns 0 and 1 how
        /// often each occurs, 3 set to 1 for a bespoke row. The capitalisation check (35) gets the
        /// pattern of the phrases reported; the checks that only need the phrases in caps get
        /// strThingsInCaps.
        /// </summary>
        public string GetInitialList(ISpellingService spellingService, ref string[,] arrResultsString, ref int[,] arrResultsCount,
            int[] paragraphTypes, LanguageExt.Seq<string> acronyms, LanguageExt.Seq<string> definedPhrases, string[] paragraphs)
        {
            paragraphs = paragraphs ?? new string[0];
            var acronymsUCase = acronyms.Map(i => i.ToUpper()).ToSeq();
            var definedPhrasesUCase = definedPhrases.Map(i => i.ToUpper()).ToSeq();
            var caps = new System.Collections.Generic.Dictionary<string, System.Tuple<string, int>>();
            for (var p = 0; p < paragraphs.Length; p++)
            {
                UpdateProgress(p, paragraphs.Length);
                var paragraph = paragraphs[p] ?? string.Empty;
                foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(paragraph, @"\b\p{Lu}\p{Ll}+(?: \p{Lu}\p{Ll}+)*\b"))
                {
                    if (match.Index == 0 || !BlnTestNoFullStop(paragraph, match.Index) || IgnorePhraseInCaps(definedPhrasesUCase, acronymsUCase, match.Value))
                        continue;
                    var key = match.Value.ToUpper();
                    caps[key] = System.Tuple.Create(caps.ContainsKey(key) ? caps[key].Item1 : match.Value, caps.ContainsKey(key) ? caps[key].Item2 + 1 : 1);
                }
            }
            strThingsInCaps = " " + string.Join(" ", caps.Values.Select(i => i.Item1)) + " ";

            var text = string.Join("\n", paragraphs);
            var rows = new System.Collections.Generic.List<System.Tuple<string, string, int, int, int, int>>();
            var findReplace = StyleData?.FindReplace;
            for (var i = 0; findReplace != null && i <= findReplace.GetUpperBound(0); i++)
            {
                var find = findReplace.ElementAtOrDefault(i, 0);
                var count = string.IsNullOrEmpty(find) ? 0 : CountPhrase(text, find);
                if (count > 0)
                    rows.Add(System.Tuple.Create(find, findReplace.ElementAtOrDefault(i, 1) ?? string.Empty, count, 0, 1, i));
            }
            foreach (var phrase in caps.Values.OrderBy(i => i.Item1, StringComparer.Ordinal))
            {
                var lowerCount = CountPhrase(text, phrase.Item1.ToLower());
                if (lowerCount > 0 && !rows.Any(i => i.Item1.ToUpper() == phrase.Item1.ToUpper()))
                    rows.Add(System.Tuple.Create(phrase.Item1, phrase.Item1.ToLower(), phrase.Item2, lowerCount, 0, -1));
            }

            var pattern = string.Empty;
            if (rows.Count > 0)
            {
                arrResultsString = new string[rows.Count, Math.Max(7, CheckType.StyleIndex + 1)];
                arrResultsCount = new int[rows.Count, 4];
                for (var i = 0; i < rows.Count; i++)
                {
                    arrResultsString[i, 0] = rows[i].Item1;
                    arrResultsString[i, 1] = rows[i].Item2;
                    if (rows[i].Item6 >= 0)
                    {
                        arrResultsString[i, CheckType.StyleIndex] = findReplace.ElementAtOrDefault(rows[i].Item6, 2);
                        arrResultsString[i, 6] = findReplace.ElementAtOrDefault(rows[i].Item6, 7);
                    }
                    arrResultsCount[i, 0] = rows[i].Item3;
                    arrResultsCount[i, 1] = rows[i].Item4;
                    arrResultsCount[i, 3] = rows[i].Item5;
                }
                pattern = @"\b(?:" + string.Join("|", rows.SelectMany(i => new[] { i.Item1, i.Item2 }).Where(i => i.Length > 0)
                    .Select(System.Text.RegularExpressions.Regex.Escape)) + @")\b";
            }

            return (int)CheckType.Id == 35 ? pattern : strThingsInCaps;
        }

        /// <summary>
        /// How often the phrase stands in the text as whole words, with its case as given.
        /// </summary>
        private static int CountPhrase(string text, string phrase)
        {
            return System.Text.RegularExpressions.Regex.Matches(text, @"(?<!\w)" + System.Text.RegularExpressions.Regex.Escape(phrase) + @"(?!\w)").Count;
        }

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord,
            int locationIndex)
        {
            // No change necessary, because there's no change we can auto-apply to this issue
            if (!locationType.IsMain)
                return textResult.MainTextFound;

            // In the main location the suggested change is the text found with its capitalisation
            // reversed. Elsewhere the found text is returned unchanged, so nothing is altered.
            return textResult.ReverseTextFound;
        }


        /// <summary>
        /// This is an instance of the abstract method that should be implemented to construct
        /// the option button for the result text found.
        /// </summary>
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            // The option button shows the replacement text itself.
            return fixWord;
        }

        /// <summary>
        /// This is an instance of the abstract method that should be implemented to construct
        /// the instruction object for the option presented when the text is found.
        /// </summary>
        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData,
            Issue textResult, string oldWord, string fixWord)
        {
            // No instructions, so leave instructions empty
            return string.Empty;
        }

        /// <summary>
        /// Produce a summary of the check result for detailed logging
        /// </summary>
        /// <param name="textResult">The result to summarise</param>
        /// <returns>Returns the summary string</returns>
        public override string GetResultSummaryString(Issue textResult)
        {
            throw new NotImplementedException();
        }
    }
}
