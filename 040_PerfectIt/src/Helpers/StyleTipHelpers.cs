/*
 * Builds the description and the style tip shown for the current result of a check. For a
 * non-bespoke check it starts from the check's plural description and, for a few ids, takes the
 * tip from the string results table. For a bespoke check it gets the style notes from
 * StyleNotesHelper.GetCheckStyleNotes. It uses those notes when anything is left after application
 * keywords are removed, and otherwise falls back to a resource text or to a sentence built from a
 * preference stored in the count table. Both returned strings go through RemoveApplicationKeyWords
 * at the end.
 */
using System;
using System.Diagnostics;
using System.Linq;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.Properties;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Every member is static, so callers use the class name without creating an instance.
    /// </summary>
    public class StyleTipHelpers
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleTipHelpers));

        /// <summary>
        /// Returns a named tuple. Several branches index arrStringResults and arrCountResults
        /// directly, so a null array or an out-of-range row there throws; the exception is logged
        /// and rethrown.
        /// </summary>
        public static (string description, string styleTip) GetCheckDescriptionAndTip(CheckType currentCheck, bool isBespoke, string[,] arrStringResults, int[,] arrCountResults, int pointInFunctionOnScreen)
        {
            Log.TraceEnter("currentCheck={0},isBespoke={1},arrStringResults={2},arrCountResults={3},pointInFunctionOnScreen={4}", currentCheck, isBespoke, arrStringResults, arrCountResults, pointInFunctionOnScreen);
            long stopWatch = Stopwatch.GetTimestamp();
            (string description, string styleTip) returnValue;
            try
            {
                // The tip starts empty so that the final step falls back to currentCheck.StyleTip
                // unless a branch sets a tip of its own.
                string thisStyleTip = string.Empty;
                string thisDescription = null;
                if (!isBespoke)
                {
                    // Not a bespoke check
                    thisDescription = currentCheck.Description.Plural;
                    // Only ids 9, 16, 18 and 19 change anything here. Id 17 and all other ids keep
                    // the plural description and an empty tip.
                    switch (currentCheck.Id)
                    {
                        case 9: // Copyright symbol - edit or remove?
                            // Column 4 replaces the tip only when it is non-empty. Otherwise the
                            // tip stays empty and the check's own StyleTip is used.
                            if (!string.IsNullOrEmpty(arrStringResults[pointInFunctionOnScreen, 4]))
                            {
                                thisStyleTip = arrStringResults[pointInFunctionOnScreen, 4];
                                break;
                            }
                            break;
                        case 16: // Superfluous thes
                        case 18: // et al.
                            // Both ids read the tip from column 2 under the same non-empty rule as
                            // id 9.
                            if (!string.IsNullOrEmpty(arrStringResults[pointInFunctionOnScreen, 2]))
                            {
                                thisStyleTip = arrStringResults[pointInFunctionOnScreen, 2];
                                break;
                            }
                            break;
                        case 19: // Grammarcompoundmodifieretc
                            // For id 19 the description is replaced and the tip is left to the
                            // fallback.
                            thisDescription = DescriptionByArrays(arrStringResults, arrCountResults, pointInFunctionOnScreen);
                            break;
                        case 17: // Bulletated lists ; 
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Bespoke check, get the Style Notes
                    thisDescription = currentCheck.Description.PluralBespoke;
                    // The notes are fetched once, before the switch. For ids that
                    // GetCheckStyleNotes does not map, such as 36, it returns an empty string.
                    string strStyleNotes = StyleNotesHelper.GetCheckStyleNotes(currentCheck, arrStringResults, arrCountResults, pointInFunctionOnScreen);
                    switch (currentCheck.Id)
                    {
                        case 13: // blanks
                            // This is the pattern most cases follow. The raw notes are used when
                            // something is left after keyword removal, and a resource text is used
                            // otherwise. The raw notes are stored here and are stripped again in
                            // the final step.
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.blankCheckStyleTipTextIfStyleNotesEmpty : strStyleNotes;
                            break;
                        case 19: // grammaticalcompounds
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.grammaticalCompoundsModifiersHyphenStyleTipTextIfStyleNotesEmpty : strStyleNotes;
                            break;
                        case 42: // superscript
                            if (IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes))
                            {
                                // Column 3 of the count array holds the superscript preference as
                                // an enum value. A value that matches none of the three branches
                                // leaves the PluralBespoke description in place.
                                int listBoxSuperscriptPreference = arrCountResults[pointInFunctionOnScreen, 3];
                                if ((SuperscriptPreferenceTypes)listBoxSuperscriptPreference == SuperscriptPreferenceTypes.Subscript)
                                {
                                    thisDescription = $"'{arrStringResults[pointInFunctionOnScreen, 0]}' (case-sensitive) should be in subscript";
                                }
                                else if ((SuperscriptPreferenceTypes)listBoxSuperscriptPreference == SuperscriptPreferenceTypes.Superscript)
                                {
                                    // Only the first character of column 0 is tested. A term
                                    // beginning with '0' gets the variant of the sentence that
                                    // excludes the '0' from superscript.
                                    if (arrStringResults[pointInFunctionOnScreen, 0].Substring(0, 1) != "0")
                                        thisDescription = $"'{arrStringResults[pointInFunctionOnScreen, 0]}' (case-sensitive) should be in superscript";
                                    else
                                        thisDescription = $"'{arrStringResults[pointInFunctionOnScreen, 0]}' (case-sensitive) should be in superscript, but not the '0'";
                                }
                                else if ((SuperscriptPreferenceTypes)listBoxSuperscriptPreference == SuperscriptPreferenceTypes.NoSuperOrSubscript)
                                {
                                    thisDescription = $"'{arrStringResults[pointInFunctionOnScreen, 0]}' (case-sensitive) should not be subscripted or superscripted";
                                }
                            }
                            else
                            {
                                thisDescription = strStyleNotes;
                            }
                            break;
                        case 20: // Underline/Italics
                            if (IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes))
                            {
                                // Column 3 also holds the italics preference for this id. Any
                                // value not listed produces the "preference not set" sentence
                                // rather than the bespoke description.
                                int listBoxItalicsPreference = arrCountResults[pointInFunctionOnScreen, 3];
                                if ((ItalicsPreferenceTypes)listBoxItalicsPreference == ItalicsPreferenceTypes.NoItalics)
                                {
                                    thisDescription = $"'{arrStringResults[pointInFunctionOnScreen, 0]}' (case-sensitive) should not be italicised";
                                }
                                else if ((ItalicsPreferenceTypes)listBoxItalicsPreference == ItalicsPreferenceTypes.AlwaysItalics)
                                {
                                    thisDescription = $"'{arrStringResults[pointInFunctionOnScreen, 0]}' (case-sensitive) should always be italicised";
                                }
                                else if ((ItalicsPreferenceTypes)listBoxItalicsPreference == ItalicsPreferenceTypes.ItalicsFirstOnly)
                                {
                                    thisDescription = $"'{arrStringResults[pointInFunctionOnScreen, 0]}' (case-sensitive) should be italicised only on its first occurrence";
                                }
                                else
                                {
                                    thisDescription = "Italicisation preference not set.";
                                }
                            }
                            else
                            {
                                thisDescription = strStyleNotes;
                            }
                            break;
                        case 9: // Copyright symbol - edit or remove?
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.copyrightSymbolStyleTipTextIfStyleNotesEmpty : strStyleNotes;
                            break;
                        case 8: // Apostrophes
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.apostrophesStyleTipTextIfStyleNotesEmpty : strStyleNotes;
                            break;
                        case 12: // Hyphenated numbers
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.hyphenatedNumbersNotesIfStylenotesEmpty : strStyleNotes;
                            break;
                        case 39: // Tilde
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.tilde : strStyleNotes;
                            break;
                        case 14: // General Styling
                            if (IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes))
                            {
                                // Column 2 of the count array holds the general styling
                                // preference. A value that matches none of the listed StyleTypes
                                // leaves the PluralBespoke description in place.
                                int listBoxGeneralStylingPreference = arrCountResults[pointInFunctionOnScreen, 2];
                                if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.Decades) // Decade hyphenation
                                {
                                    thisDescription = "Decades should be hyphenated.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.QuotesWithPunctuation) // Quotation mark style
                                {
                                    thisDescription = "You should use single quotes with punctuation placed outside of the quote marks.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.Xfold) // times-fold
                                {
                                    thisDescription = "You should use numerals followed by 'x' when stating multiples such as '3x'.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.ThousandSeparator) // Thousand separator style
                                {
                                    thisDescription = "Numbers above 999 should not contain a thousand separator such as a comma or a space.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.Decimals) // Decimal number style
                                {
                                    thisDescription = "Decimals below 1 should contain a zero before the decimal point.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.Currency) // Currency symbol style
                                {
                                    thisDescription = "Currencies should use symbols, not acronyms or shortened names.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.Ordinals) // Ordinal number style
                                {
                                    thisDescription = "Ordinal numbers should be used when enumerating.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.Percentages) // Percentage style
                                {
                                    thisDescription = "Numbers followed by a percent sign should be spaced from the symbol.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.AbbreviationFormat) // Abbreviation format
                                {
                                    thisDescription = "Punctuate each letter in an abbreviation.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.SpacingAroundDashes) // Space around dashes
                                {
                                    thisDescription = "Spaces should appear either side of a dash.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.ConvertHyphenToEnDash) // Convert hyphen to en dash between two numbers
                                {
                                    thisDescription = "An en dash is appropriate in this numeric range.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.MeasurementNonBreakingSpaces) // Units of measurement require nbsps
                                {
                                    thisDescription = "Units’ value and symbol should be separated by a non-breaking space.";
                                }
                                else if ((StyleTypes)listBoxGeneralStylingPreference == StyleTypes.DatesNonBreakingSpaces) // Dates require nbsps
                                {
                                    thisDescription = "Dates should be separated by non-breaking spaces.";
                                }
                            }
                            else
                            {
                                thisDescription = strStyleNotes;
                            }
                            break;
                        case 1: // Hyphenation for compound words
                        case 2: // (side-by-side - duplicate of above)
                            // Both ids share one fallback resource and take their notes from
                            // column 2.
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.hyphenForCompoundWordsNeedsHyphenStyleTipTextIfStyleNotesEmpty : strStyleNotes;
                            break;
                        case 3: // Time Formatting
                        case 4: // Slashes
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.timesFormattingSlashesCheckStyleTipTextIfStyleNotesEmpty : strStyleNotes;
                            break;
                        case 6: // Bias words
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.biasWordsStyleTipTextIfStyleNotesEmpty : strStyleNotes;
                            break;
                        case 21: // Nounifications
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.nounificationsStyleTipTextIfStyleNotesEmpty : strStyleNotes;
                            break;
                        case 35: // Overused words
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.biasWordsStyleTipTextIfStyleNotesEmpty : strStyleNotes;
                            break;
                        case 36: // Comparatives
                            // Style notes are ignored for this id, and the same resource text is
                            // always used.
                            thisDescription = Resources.comparativesStyleTipTextIfStyleNotesEmpty;
                            break;
                        case 44: // Similar terms
                        case 45:
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.synonymsCheckStyleTipTextIfStyleNotesEmpty : strStyleNotes;
                            break;
                        case 46:
                        case 47:
                            thisDescription = IsNullOrEmptyAfterApplicationKeyWordsRemoved(strStyleNotes) ? Resources.homophonesCheckDescriptionIfNoStyleNotes : strStyleNotes;
                            break;
                        // Ids not listed keep PluralBespoke as the description, and the tip falls
                        // back to the check's StyleTip.
                        default:
                            // thisDescription remains unchanged
                            break;
                    }
                }
                // Both parts are stripped of keywords here. The tip falls back to
                // currentCheck.StyleTip when it is null or whitespace. For example, a bespoke id
                // 13 with empty notes gives the blank-check resource text as description and the
                // check's stripped StyleTip as tip.
                returnValue = (description: RemoveApplicationKeyWords(thisDescription), styleTip: RemoveApplicationKeyWords(string.IsNullOrWhiteSpace(thisStyleTip) ? currentCheck.StyleTip : thisStyleTip));
            }
            catch (Exception ex)
            {
                Log.TraceLeave(stopWatch, Stopwatch.GetTimestamp(), "ex={0}", ex);
                throw;
            }
            Log.TraceLeave(stopWatch, Stopwatch.GetTimestamp(), "Return returnValue={0}", returnValue);
            return returnValue;
        }

        /// <summary>
        /// Notes that contain only application keywords count as empty, so the fallback text is
        /// shown in their place.
        /// </summary>
        private static bool IsNullOrEmptyAfterApplicationKeyWordsRemoved(string styleNotes) => string.IsNullOrEmpty(RemoveApplicationKeyWords(styleNotes));

        // deal with number case 19
        private static string DescriptionByArrays(string[,] arrStringResults, int[,] arrCountResults, int pointInFunctionOnScreen)
        {
            // Column 2 of the count array holds the compound type. Compass, Prefix, Number and
            // Fraction each get their own resource text, and any other value gets the generic
            // grammatical-compound text.
            var listBoxHyphenateCompounds = arrCountResults[pointInFunctionOnScreen, 2];
            if ((CompoundTypes)listBoxHyphenateCompounds == CompoundTypes.Compass)     // Compass
            {
                return Resources.compoundwordsCompasspointsSTYLETIP;
            }
            if ((CompoundTypes)listBoxHyphenateCompounds == CompoundTypes.Prefix)     // Prefix
            {
                // Column 7 is lower-cased and placed between the two halves of the resource text.
                // If it is null, the ?. yields null, concatenation treats that as empty, and the
                // two halves are simply joined.
                return Resources.compoundwordsPrefixedNounsSTYLETIP1 + arrStringResults[pointInFunctionOnScreen, 7]?.ToLower() + Resources.compoundwordsPrefixedNounsSTYLETIP2;
            }
            if ((CompoundTypes)listBoxHyphenateCompounds == CompoundTypes.Number)    // Number
            {
                return Resources.compoundwordsOfNumbersSTYLETIP;
            }
            if ((CompoundTypes)listBoxHyphenateCompounds == CompoundTypes.Fraction)  // Fractions
            {
                return Resources.compoundwordsNumberfractionsSTYLETIP;
            }
            return Resources.grammaticalCompoundsModifiersHyphenStyleTipText;
        }

        /// <summary>
        /// Removes application keywords in two steps: first RemoveExceptFor with the given
        /// alternative, which defaults to empty, and then RemoveNoFixAll. Failures are logged and
        /// rethrown.
        /// </summary>
        public static string RemoveApplicationKeyWords(string value, string alternative = "")
        {
            Log.TraceEnter("value={0},alternative={1}", value, alternative);
            long stopWatch = Stopwatch.GetTimestamp();
            string returnValue;
            try
            {
                value = value.RemoveExceptFor(alternative);
                // RemoveNoFixAll returns a tuple, and only its first item, the cleaned text, is
                // kept.
                value = value.RemoveNoFixAll().Item1;
                returnValue = value;
            }
            catch (Exception ex)
            {
                Log.TraceLeave(stopWatch, Stopwatch.GetTimestamp(), "ex={0}", ex);
                throw;
            }
            Log.TraceLeave(stopWatch, Stopwatch.GetTimestamp(), "Return returnValue={0}", returnValue);
            return returnValue;
        }
    }
}
