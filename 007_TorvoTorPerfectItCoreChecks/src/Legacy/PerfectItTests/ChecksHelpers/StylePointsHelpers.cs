/*
 * Decides whether a term found in a text should be counted against a style point's regex, and
 * fills the per-style-point rows of the result arrays. CheckIfShouldAddToRegex picks a filter by
 * the StyleTypes value: it checks the ignore list for abbreviations and hands ordinals, decimals,
 * thousand separators and measurements to private filters; every other style point passes.
 * UpdateStringValuesForStylePoints writes settings into column 0 or 1 of the style point's row,
 * while UpdateArrayStrings and UpdateArrayCounts fill other columns of row i. In both arrays, row
 * numbers are StyleTypes values cast to int. Every public method except
 * SetUpSpaceAroundDashesPreferences logs entry, exit and elapsed timestamps, and logs then
 * rethrows any exception.
 */
using System;
using System.Linq;
using System.Text;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Resources;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.ChecksHelpers
{
    /// <summary>
    /// Stateless extension and helper methods; the only static member is the logger, so the methods
    /// can be called in any order.
    /// </summary>
    public static class StylePointsHelpers
    {
#region Logger
/// <summary>
/// Shared by every traced method below; each TraceLeave passes the start and end Stopwatch
/// timestamps so the log can show the time taken.
/// </summary>
private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter Log = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(StylePointsHelpers));
#endregion

		#region Decide whether to check against regex

		/// <summary>
		/// Splits one fixed value on '|' and joins the pieces, each in double quotes and separated
		/// by ", ", after a fixed lead-in held in the builder.
		/// </summary>
		public static string BuildEnDashExceptionsList()
		{
            Log.TraceEnter(j.fj(-709402895), null, null, null);
            long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Split always returns at least one element, so at least one quoted entry and its
                // trailing ", " are appended below.
                string[] patternsToIgnore = j.fj(-709402985).Split('|');
                var sb = new StringBuilder(j.fj(-709458502));
                for (int i = 0; i < patternsToIgnore.Length; i++)
                {
                    sb.Append('"');
                    sb.Append(patternsToIgnore[i]);
                    sb.Append('"');
                    sb.Append(',');
                    sb.Append(' ');
                }

                // Drops the trailing ", " left after the last entry, so pieces a and b give the
                // lead-in followed by "a", "b".
                string patternForReplace = sb.ToString().Substring(0, sb.ToString().Length - 2);

                Log.TraceLeave(j.fj(-709402895), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { patternForReplace });
                return patternForReplace;
            }
            catch (Exception ex)
            {
                Log.TraceLeave(j.fj(-709402895), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                // A bare throw keeps the original stack trace after the failure has been logged.
                throw;
            }
        }

        /// <summary>
        /// Builds one string of all non-empty checked compound words, with the same marker value
        /// before and after each word, so a caller can match a whole word by searching for marker +
        /// word + marker.
        /// </summary>
        public static string GetListOfPrefixes()
        {
            Log.TraceEnter(j.fj(-709404284), null, null, null);
            long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                var compounds = new CompoundsArray();
                string[] listOfWordsToProcess = compounds.arrCompoundsChecked();
                string wordsToIgnore = j.fj(-709442513);
                // GetUpperBound(0) is the last index, so the <= covers every element; an empty
                // array leaves only the starting marker.
                for (int i = 0; i <= listOfWordsToProcess.GetUpperBound(0); i++)
                {
                    if (listOfWordsToProcess[i].IsNotEmpty())
                    {
                        // Each word adds only a trailing marker, because the marker before it is
                        // already there: words a and b give marker, a, marker, b, marker.
                        wordsToIgnore = wordsToIgnore + listOfWordsToProcess[i] + j.fj(-709442513);
                    }
                }

                Log.TraceLeave(j.fj(-709404284), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { wordsToIgnore });
                return wordsToIgnore;
            }
            catch (Exception ex)
            {
                Log.TraceLeave(j.fj(-709404284), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }

        /// <summary>
        /// Final outcome whether the term should be checked against the defined dataset
        /// </summary> 
        public static bool CheckIfShouldAddToRegex(this string result, StylePointsFineTuningSettings fineTuning, int[] fixCodePreferences, int stylePoint)
        {
            // Names and values of the four arguments are passed in the same order, so the log
            // pairs each name with its value.
            Log.TraceEnter(j.fj(-709404566), null, new[] { j.fj(-709404254), j.fj(-709404243), j.fj(-709404228), j.fj(-709404581) }, new object[] { result, fineTuning, fixCodePreferences, stylePoint });
            long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Start from true so that style points without a filter, and abbreviations not in
                // the ignore list, are kept.
                bool shouldAddToRegex = true;

                // Skip acros we filter out above
                if ((StyleTypes)stylePoint == StyleTypes.AbbreviationFormat)
                {
                    if (IgnoreLists.AcrosNotToPickUp.Contains(result))
                    {
                        Log.TraceLeave(j.fj(-709404566), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { false });
                        return false;
                    }
                }

                else if ((StyleTypes)stylePoint == StyleTypes.Decimals)
                {
                    // Decimals, ordinals and thousand separators return the filter's answer
                    // directly; false means the term is left out of the regex.
                    var addDecimal = DecimalFilterToSkip(fixCodePreferences, result, fineTuning);
                    Log.TraceLeave(j.fj(-709404566), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { addDecimal });
                    return addDecimal;
                }

                else if ((StyleTypes)stylePoint == StyleTypes.Ordinals)
                {
                    var addOrdinals = OrdinalsFilterToSkip(result, fineTuning);
                    Log.TraceLeave(j.fj(-709404566), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { addOrdinals });
                    return addOrdinals;
                }

                else if ((StyleTypes)stylePoint == StyleTypes.ThousandSeparator)
                {
                    var addNumbersWithThousands = NumbersFilterToSkip(fixCodePreferences, result, fineTuning);
                    Log.TraceLeave(j.fj(-709404566), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { addNumbersWithThousands });
                    return addNumbersWithThousands;
                }

                else if ((StyleTypes)stylePoint == StyleTypes.MeasurementNonBreakingSpaces)
                {
                    // shouldAddToRegex is still true here, so the measurement filter starts from
                    // true and can only turn it to false.
                    var addMeasurements = MeasurementFilterToSkip(result, shouldAddToRegex);
                    Log.TraceLeave(j.fj(-709404566), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { addMeasurements });
                    return addMeasurements;
                }

                Log.TraceLeave(j.fj(-709404566), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { shouldAddToRegex });
                return shouldAddToRegex;
            }
            catch (Exception ex)
            {
                Log.TraceLeave(j.fj(-709404566), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }

        /// <summary>
        /// Returns false to skip the term. Every digit in the text is joined into one number, so
        /// "21st" reads as 21.
        /// </summary>
        private static bool OrdinalsFilterToSkip(string result, StylePointsFineTuningSettings fineTuning)
        {
            string ordinalAsNumber = string.Empty;
            for (int i = 0; i < result.Length; i++)
            {
                // Only digit characters are kept; letters such as a "st" or "th" suffix are
                // dropped.
                if (result[i].IsNumeric())
                    ordinalAsNumber += result.Substring(i, 1);
            }

            // If we don't want to skip, or if we have no numbers or the value is less than what we want to consider
            if (fineTuning.MaxOrdinal == 0 || string.IsNullOrEmpty(ordinalAsNumber) || Convert.ToInt32(ordinalAsNumber) < fineTuning.MaxOrdinal)
            {
                // If the text has a space and text preceding the space is not an empty first letter
                if (ordinalAsNumber.IsNotEmpty() && result.Contains(' ') && !result.First().IsNumeric())
                {
                    // Takes the text before the first space in lower case. For "Third 3rd",
                    // "third" is looked up in OrdinalWords between two markers, so only a whole
                    // entry matches.
                    string ordinalWord = result.Substring(0, result.IndexOf(' ')).ToLower();

                    if (fineTuning.OrdinalWords.Contains(j.fj(-709442513) + ordinalWord + j.fj(-709442513)))
                        return false;
                }
            }
            // otherwise skip
            else
            {
                // Reached only when MaxOrdinal is set and the number is at least that value: with
                // MaxOrdinal 100, "105th" gives 105 and is skipped.
                return false;
            }

            // For example, "21st" with MaxOrdinal 100 has no space, so it is kept.
            return true;
        }

        /// <summary>
        /// Returns false to skip the term. Letter checks run first, and the separator checks apply
        /// only when SkipDecimalCommas is set.
        /// </summary>
        private static bool DecimalFilterToSkip(int[] fixCodePreferences, string result, StylePointsFineTuningSettings fineTuning)
        {
            // The letter checks below look at this comma-replaced, trimmed copy, but the separator
            // checks use the original result.
            string resultToCheck = result.Replace(',', string.Empty).Trim();

            // For decimals solution on last unit being a letter, the last char should only be a letter - otherwise could be a full word (eg, 1.4 of the)
            if (resultToCheck.Last().IsEnglishLetter())
            {
                // A term ending in a letter is skipped, whatever the settings.
                return false;
            }

            // A letter in second-to-last place, as in a two-letter word after the number, also
            // skips the term.
            if (result.Length > 2 && resultToCheck[resultToCheck.Length - 2].IsEnglishLetter())
            {
                return false;
            }

            // Process decimals skipping by checking if we should skip decimals with a unit of 3 (ones or tens)
            if (fineTuning.SkipDecimalCommas)
            {
                // The preference is read from the ThousandSeparator slot, so fixCodePreferences
                // must have an entry at that index.
                if (fixCodePreferences[(int)StyleTypes.ThousandSeparator] == 2)
                {
                    int commaLocation = result.IndexOf(',');
                    // result.Length - commaLocation == 4 means exactly three characters follow the
                    // first comma, as in "1,234" (length 5, comma at 1). A term with no comma is
                    // not skipped here.
                    if (commaLocation > -1 && result.Length - commaLocation == 4)
                        return false;
                }
                else if (fixCodePreferences[(int)StyleTypes.ThousandSeparator] == 4)
                {
                    // Mirrors the comma rule with a period: for "1.234" (length 5, period at 1), 5
                    // - 1 == 4, so it is skipped.
                    int periodLocation = result.IndexOf('.');
                    if (result.Length - periodLocation == 4)
                        return false;
                }
            }

            // Terms that pass every check above are kept.
            return true;
        }

        /// <summary>
        /// Returns false to skip the term. Years in a set range, text that is not numeric, and some
        /// separator and decimal preference pairs are skipped.
        /// </summary>
        private static bool NumbersFilterToSkip(int[] fixCodePreferences, string result, StylePointsFineTuningSettings fineTuning)
        {
            // Both stay 0 when YearsToSkip has no separator, so the range check only matches a
            // value of 0.
            int yearsLow = 0;
            int yearsHigh = 0;
            // If the exclusion has a defined dash then set the learnings
            if (fineTuning.YearsToSkip.Contains(j.fj(-709440540)))
            {
                // The low bound is the trimmed text before the separator, and the high bound is
                // the text after it. The +1 means the separator is treated as one character, so a
                // range of 1900 to 2100 gives yearsLow 1900 and yearsHigh 2100.
                yearsLow = Convert.ToInt32(fineTuning.YearsToSkip.Substring(0, fineTuning.YearsToSkip.IndexOf(j.fj(-709440540))).Trim());
                yearsHigh = Convert.ToInt32(fineTuning.YearsToSkip.Substring(fineTuning.YearsToSkip.IndexOf(j.fj(-709440540)) + 1, fineTuning.YearsToSkip.Length - fineTuning.YearsToSkip.IndexOf(j.fj(-709440540)) - 1).Trim());
            }

            // Commas, non-breaking spaces and periods are removed so that the digit groups join
            // into one number: "1,950" becomes 1950.
            string resultAsNumber = result.Replace(',', string.Empty);
            resultAsNumber = resultAsNumber.Replace('\u00A0'.ToString(), string.Empty);
            resultAsNumber = resultAsNumber.Replace('.', string.Empty);


            // Anything that is still not numeric after the separators are removed is skipped by
            // the else branch.
            if (TorvoTor.PerfectIt.Core.Helpers.StringExtensions.IsNumeric(resultAsNumber))
            {
                if (resultAsNumber.IndexOf('.') == -1)
                {
                    // When the joined digits go past int range, for example a long run of
                    // separated groups, the value cannot fall in the years range.
                    int resultCheckInRange;
                    // With the range 1900 to 2100, "1,950" parses to 1950, falls in the range and
                    // is skipped as a year.
                    if (int.TryParse(resultAsNumber, out resultCheckInRange) && resultCheckInRange >= yearsLow && resultCheckInRange <= yearsHigh)
                        return false;

                    // A term whose joined digits start with one fixed character is skipped.
                    if (resultAsNumber.Substring(0, 1) == j.fj(-709457902))
                        return false;

                    // These preference pairs are checked only for the exact values shown; any
                    // other pair keeps the term.
                    if (fixCodePreferences[(int)StyleTypes.ThousandSeparator] == 2 && fixCodePreferences[(int)StyleTypes.Decimals] == 1)
                    {
                        if (fineTuning.SkipDecimalCommas)
                        {
                            // The original result is checked here, because resultAsNumber no
                            // longer has any separators.
                            if (result.Contains(','.ToString()))
                                return false;
                        }
                    }
                    else if (fixCodePreferences[(int)StyleTypes.ThousandSeparator] == 4 && fixCodePreferences[(int)StyleTypes.Decimals] == 2)
                    {
                        if (fineTuning.SkipDecimalCommas)
                        {
                            if (result.Contains('.'.ToString()))
                                return false;
                        }
                    }
                }
            }
            else
            {
                // Non-numeric terms, such as text with letters mixed in, are never counted for
                // thousand separators.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Receives true and returns false when the term matches one of the fixed shapes or lists
        /// below.
        /// </summary>
        private static bool MeasurementFilterToSkip(string result, bool shouldAddToRegex)
        {
            // The && conditions bind tighter than ||, so this matches either four digits followed
            // by one fixed character (length 5) or four digits followed by a fixed two-character
            // ending (length 6).
            if (result.Length == 5 && result.Substring(4, 1) == j.fj(-709435394) && TorvoTor.PerfectIt.Core.Helpers.StringExtensions.IsNumeric(result.Substring(0, 4)) ||
                result.Length == 6 && result.Substring(4, 2) == j.fj(-709439134) && TorvoTor.PerfectIt.Core.Helpers.StringExtensions.IsNumeric(result.Substring(0, 4)))
            {
                shouldAddToRegex = false;
            }
            else if (result.Length == 2 && j.fj(-709404611).IndexOf(j.fj(-709442513) + result + j.fj(-709442513)) > -1) // have the regex pick up the number in English groups
            {
                // A two-character term is skipped when it appears, between markers, in a fixed
                // list.
                shouldAddToRegex = false;
            }

            // last two characters will be things like years - and the starting numbers need to be skipped
            if (shouldAddToRegex && result.Length > 2)
            {
                // The last two characters are wrapped in markers so that only a whole entry of the
                // second fixed list matches, not part of a longer entry.
                string skipFirstNumbers = j.fj(-709442513) + result.Substring(result.Length - 2, 2) + j.fj(-709442513);
                if (j.fj(-709404456).IndexOf(skipFirstNumbers) > -1)
                {
                    // This check runs only if the earlier checks kept the term and it is longer
                    // than two characters.
                    shouldAddToRegex = false;
                }
            }

            return shouldAddToRegex;
        }

        #endregion

        #region Update results array

        /// <summary>
        /// Check the patterns and update the string results based on what was found
        /// </summary>
        public static string[,] UpdateStringValuesForStylePoints(this string[,] stringResults, int spaceAroundDashesPreference, string[,] possiblePatterns, int stylePoint, bool shouldAddToRegex, StylePointsFineTuningSettings fineTuning, string inputText)
        {
            // Seven argument names are paired in order with their values for the trace.
            Log.TraceEnter(j.fj(-709404486), null, new[] { j.fj(-709429932), j.fj(-709404438), j.fj(-709404536), j.fj(-709404581), j.fj(-709404511), j.fj(-709404243), j.fj(-709437428) }, new object[] { stringResults, spaceAroundDashesPreference, possiblePatterns, stylePoint, shouldAddToRegex, fineTuning, inputText });
            long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Specific logic to handle rolled over issues within logic to try find the actual chosen style point from pre-defined patterns
                if ((StyleTypes)stylePoint == StyleTypes.SpacingAroundDashes && spaceAroundDashesPreference > 0)
                {
                    // Column 0 gets a pattern built from the input text and the candidate pattern
                    // at the preference's index, so the preference must be a valid column of
                    // possiblePatterns. With a preference of 0, no branch matches this style point
                    // and the row is left as it is.
                    stringResults[stylePoint, 0] = StylePointsRegexHelper.GetSpacingAroundDashesPattern(inputText, possiblePatterns[stylePoint, spaceAroundDashesPreference]);
                }
                else if ((StyleTypes)stylePoint == StyleTypes.ConvertHyphenToEnDash)
                {
                    // Column 1 gets the whole marker-separated compound word list from
                    // GetListOfPrefixes.
                    stringResults[stylePoint, 1] = GetListOfPrefixes();
                }

                // If the term should be added, then check if it really is worth checking - add base filters (se AddFoundResultsToArray for any additional filters)
                else if ((StyleTypes)stylePoint == StyleTypes.MeasurementNonBreakingSpaces && shouldAddToRegex)
                {
                    // Measurements and thousand separators only get a value when the term is being
                    // added; otherwise column 1 keeps its previous value.
                    stringResults[stylePoint, 1] = j.fj(-709442513) + j.fj(-709403705) + j.fj(-709442513);
                }
                else if ((StyleTypes)stylePoint == StyleTypes.ThousandSeparator && shouldAddToRegex)
                {
                    // Stored as text, because the array holds only strings.
                    stringResults[stylePoint, 1] = fineTuning.MinThousandSeparator.ToString();
                }
                else if ((StyleTypes)stylePoint == StyleTypes.Ordinals)
                {
                    // The word list is lower-cased and given markers at both ends, so every word,
                    // including the first and last, can be matched as marker + word + marker.
                    stringResults[stylePoint, 1] = j.fj(-709442513) + fineTuning.OrdinalWords.ToLower() + j.fj(-709442513);
                }
                else if ((StyleTypes)stylePoint == StyleTypes.Percentages)
                {
                    stringResults[stylePoint, 1] = fineTuning.SkipPercentSymbolAfterDigits;
                }

                Log.TraceLeave(j.fj(-709404486), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { stringResults });
                // The array is changed in place; the same reference is returned so calls can be
                // chained.
                return stringResults;
            }
            catch (Exception ex)
            {
                Log.TraceLeave(j.fj(-709404486), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }

        /// <summary> 
        /// Update the array with the result, word comments and detailed explanations
        /// </summary> 
        public static string[,] UpdateArrayStrings(this string[,] stringResults, string[] wordComments, string[] detailedExplanations, int i, string resultForArray)
        {
            // Five argument names are paired in order with their values for the trace.
            Log.TraceEnter(j.fj(-709404056), null, new[] { j.fj(-709429932), j.fj(-709403733), j.fj(-709403720), j.fj(-709479747), j.fj(-709404075) }, new object[] { stringResults, wordComments, detailedExplanations, i, resultForArray });
            long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Writes columns 0, 2 and 5 of row i and leaves the others, including column 1 set
                // by UpdateStringValuesForStylePoints. The array needs at least six columns, and
                // both source arrays need an entry at index i.
                stringResults[i, 0] = resultForArray;
                stringResults[i, 2] = wordComments[i];
                stringResults[i, 5] = detailedExplanations[i];
                Log.TraceLeave(j.fj(-709404056), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { stringResults });
                return stringResults;
            }
            catch (Exception ex)
            {
                Log.TraceLeave(j.fj(-709404056), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }

        /// <summary>
        /// Records one more hit for style point i each time it is called, along with its index and
        /// preference. The array needs at least four columns.
        /// </summary>
        public static int[,] UpdateArrayCounts(this int[,] countResults, int[] fixCodePreferences, int i)
        {
            Log.TraceEnter(j.fj(-709404103), null, new[] { j.fj(-709429912), j.fj(-709404228), j.fj(-709479747) }, new object[] { countResults, fixCodePreferences, i });
            long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Update second dimension with zeroth counter - second holds the count of errors per term, the zeroth is the stylepoint, hence stylePointCount = 1
                countResults[i, 0]++;
                // Columns 2 and 3 are overwritten with the same values on every call, while column
                // 0 keeps adding up: three calls for row 5 leave column 0 at 3 more than before,
                // column 2 at 5, and column 3 at fixCodePreferences[5].
                countResults[i, 2] = i;
                countResults[i, 3] = fixCodePreferences[i];
                Log.TraceLeave(j.fj(-709404103), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { countResults });
                return countResults;
            }
            catch (Exception ex)
            {
                Log.TraceLeave(j.fj(-709404103), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }

        #endregion

        /// <summary>
        /// The spacing around dashes that a style sheet prefers: the preference (column 1) of the
        /// settings row named SpacingAroundDashes, 0 when there is no such row or no number in it.
        /// The settings come back as given.
        /// </summary>
        public static (int BespokePreference, string[,] Settings) SetUpSpaceAroundDashesPreferences(string[,] settings)
        {
            // Stays 0 when settings is null, has no matching row, or the matching row holds no
            // number.
            var preference = 0;
            for (var i = 0; settings != null && i <= settings.GetUpperBound(0); i++)
            {
                // The name is compared ignoring case, so a row named "spacingarounddashes" with
                // "3" gives 3.
                if (string.Equals(settings.ElementAtOrDefault(i, 0), "SpacingAroundDashes", StringComparison.OrdinalIgnoreCase))
                {
                    // int.TryParse sets the out value to 0 when parsing fails, so "abc" gives 0.
                    // The break means only the first matching row is used.
                    int.TryParse(settings.ElementAtOrDefault(i, 1), out preference);
                    break;
                }
            }
            // The settings array is returned unchanged along with the preference.
            return (preference, settings);
        }
    }
}
