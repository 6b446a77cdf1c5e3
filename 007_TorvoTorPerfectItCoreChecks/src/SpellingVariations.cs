/*
 * Finds words that the input text spells in two competing ways, such as forms that differ only in
 * an ending, and counts each form. GetInitialList works through shared local tables in stages.
 * Style settings become per-type preferences, a first regex scan of InputText collects candidate
 * pairs into arrTextFound, style find/replace rows are appended behind them marked "9999", and a
 * second scan records which pairs really occur and adds preference-driven rows. A final pattern of
 * shared stems with alternative endings is then matched to count each form; the counts and words
 * go back through the ref arrays arrString and arrInt, and that pattern is returned. WrapOldResult
 * reads string columns 2 and 3 and count columns 2 and 3 of a stored row, the positions where
 * GetInitialList puts the two stored words, the found type and the style flag, and GetFixString
 * and GetResultSummaryString turn the resulting Issue into user text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using LanguageExt;
using static TorvoTor.PerfectIt.Core.AdjustArrays.ArrayAdjuster;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckOptionTypes;
using static TorvoTor.PerfectIt.Core.Helpers.StringExtensions;
using static TorvoTor.Utilities.ArrayExtensions;
using static TorvoTor.Utilities.CharExtensions;
using static TorvoTor.Utilities.EnumerableStringExtensions;
using static TorvoTor.Utilities.Regex.RegexGenerator;
using static TorvoTor.Utilities.StringExtensions;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Registers with the base class under the international spelling check type; the overrides
    /// supply the minimum variation count, the initial search and the strings shown for each
    /// result.
    /// </summary>
    public class SpellingVariations : PerfectItTest
    {
        public SpellingVariations() : base(Configuration.CheckTypes.IntlSpelling) { }

        #region Overrides of PerfectItTest

        /// <summary>
        /// Gives the base class a minimum of one spelling variation.
        /// </summary>
        public override int MinSpellingVariations { get; } = 1;

        #region INITIAL LOOKUP

        /// <summary>
        /// Fills arrString and arrInt for the caller and returns the final search pattern, or an
        /// empty string. Row i of arrString holds: 0 and 1, the first text matched for the first
        /// and second form; 2 and 3, the stored words of those forms; 4, a foundation preference;
        /// 7, an extra preference. Row i of arrInt holds: 0 and 1, the match count of each form; 2,
        /// the found type; 3, a style flag set to 1. When the second scan runs, both arrays are
        /// replaced by new ones sized to the pairs kept, and both come back null when the final
        /// pattern text is empty.
        /// </summary>
        public string GetInitialList(ISpellingService spellingService, ref string[,] arrString, ref int[,] arrInt)
        {
            // Style handling is on only when style data exists and reports bespoke content; later
            // style branches, such as the FindReplace loops, test this flag rather than StyleData
            // itself.
            bool styleDependent = false;
            if (StyleData != null)
            {
                styleDependent = StyleData.BespokeExists;
            }

            // The three preference arrays are indexed by found type. defaultPref holds the numeric
            // setting for that type (0 means no preference), intFoundationPref holds the text from
            // column 2 of the setting row and extraPref the text from column 6. Only indexes 1 to
            // 6 are ever written, by the loop below.
            var defaultPref = new int[15];
            var intFoundationPref = new string[15];
            var extraPref = new string[15];

            if (styleDependent)
            {
                //check the prefs are actually there...
                var hasAnyPref = false;
                // A row counts only when its name column is filled and its value column is not the
                // text "0"; one such row is enough to go on.
                for (var i = 0; i <= StyleData.Settings.GetUpperBound(0); i++)
                {
                    if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 0)) && StyleData.Settings.ElementAtOrDefault(i, 1) != "0")
                    {
                        hasAnyPref = true;
                        break;
                    }
                }

                if (hasAnyPref)
                {
                    // Only the first two option values are compared. A setting row named like the
                    // first sets types 1 to 4, one named like the second sets types 5 and 6, and
                    // rows with other names are passed over.
                    var prefList = InternationalSpellingStyleOptions.Map(i => i.Value).ToArray();

                    for (var i = 0; i <= StyleData.Settings.GetUpperBound(0); i++)
                    {
                        if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 0)))
                        {
                            if (prefList[0] == StyleData.Settings.ElementAtOrDefault(i, 0))
                            {
                                // The value column is parsed with Convert.ToInt32, so a
                                // non-numeric value throws FormatException, while a null value
                                // gives 0, which reads as no preference.
                                defaultPref[1] = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                defaultPref[2] = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                defaultPref[3] = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                defaultPref[4] = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                // Foundation and extra texts are copied only when present, so a
                                // type otherwise keeps null in those arrays; later code tests them
                                // with IsNullOrEmpty before use.
                                if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 2)))
                                {
                                    intFoundationPref[1] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                    intFoundationPref[2] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                    intFoundationPref[3] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                    intFoundationPref[4] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                }

                                if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 6)))
                                {
                                    extraPref[1] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                    extraPref[2] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                    extraPref[3] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                    extraPref[4] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                }
                            }
                            else if (prefList[1] == StyleData.Settings.ElementAtOrDefault(i, 0))
                            {
                                defaultPref[5] = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                defaultPref[6] = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 2)))
                                {
                                    intFoundationPref[5] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                    intFoundationPref[6] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                }

                                if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 6)))
                                {
                                    extraPref[5] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                    extraPref[6] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                }
                            }
                        }
                    }
                }
            }


            // The can't-check list is kept as one ';'-delimited string. Later lookups search it
            // for upper-case words wrapped as ";" + word + ";", so an entry is found only with a
            // delimiter on both sides.
            var strWordsWeCantCheck = StringListConverters.ToLegacyList(IgnoreLists.ErReWordsToIgnore, ';');
            strWordsWeCantCheck = AddExcludedTerms(strWordsWeCantCheck, StyleData?.Exclude);
            var strNotRevReverse = string.Empty;
            var strNotRev = string.Empty;
            var strCantBeRev = string.Empty;
            var strCantBeRevReverse = string.Empty;
            // Eleven rows of bracketed word lists with their foundation texts. Column 0 is
            // searched for "[" + match + "]", and on a hit column 1 is copied into column 5 of the
            // working row.
            var astrCantBeRev_any = new string[11, 2]
            {
                { string.Empty, string.Empty },
                { string.Empty, string.Empty },
                { string.Empty, string.Empty },
                { string.Empty, string.Empty },
                { string.Empty, string.Empty },
                { string.Empty, string.Empty },
                { string.Empty, string.Empty },
                { string.Empty, string.Empty },
                { string.Empty, string.Empty },
                { string.Empty, string.Empty },
                { string.Empty, string.Empty }
            };
            // Upper-case reverse words that are skipped for found types 1 to 4, checked with
            // Contains against whole entries.
            var arrReverseWordsToSkip = new[] { "", "", "", "", "AGAIN", "" };

            var astrCantBeRev = string.Empty;
            // Column 0 of every row joined into one string, so a single IndexOf can tell whether
            // any row lists the match before the rows are walked one by one.
            for (var i = 0; i <= astrCantBeRev_any.GetUpperBound(0); i++)
            {
                astrCantBeRev += astrCantBeRev_any[i, 0];
            }

            // The reverse and forward lists are split on ';' in parallel: row n of arrNotRevPairs
            // takes entry n of each, giving [reverse, forward] pairs that found type 12 searches
            // by the forward word. The forward list must not have more entries than the reverse
            // list, or indexing the pair table throws.
            var arrSplit = strNotRevReverse.Split(';');
            var arrNotRevPairs = new string[arrSplit.Length, 2];
            for (var i = 0; i < arrSplit.Length; i++)
            {
                arrNotRevPairs[i, 0] = arrSplit[i];
            }

            arrSplit = strNotRev.Split(';');
            var arrNotRev = new string[arrSplit.Length];
            for (var i = 0; i < arrSplit.Length; i++)
            {
                arrNotRevPairs[i, 1] = arrSplit[i];
            }

            // The forward entries are also kept on their own in arrNotRev, which is the input for
            // the pattern text.
            for (var i = 0; i < arrSplit.Length; i++)
            {
                arrNotRev[i] = arrSplit[i];
            }

            // The forward entries become pattern text through OptimizeRegex and
            // RemoveLastDelimiter; that text is embedded in strGen entry 12 and in the first scan
            // pattern.
            strNotRev = arrNotRev.OptimizeRegex(1).RemoveLastDelimiter('|');

            // Same pairing for the second list: arrCantBeRevPairs rows are [reverse, forward]
            // pairs searched by found type 13, and strCantBeRev becomes pattern text for strGen
            // entry 13 and for the first scan.
            arrSplit = strCantBeRevReverse.Split(';');
            var arrCantBeRevPairs = new string[arrSplit.Length, 2];
            for (var i = 0; i < arrSplit.Length; i++)
            {
                arrCantBeRevPairs[i, 0] = arrSplit[i];
            }

            arrSplit = strCantBeRev.Split(';');
            var arrCantBeRev = new string[arrSplit.Length];
            for (var i = 0; i < arrSplit.Length; i++)
            {
                arrCantBeRevPairs[i, 1] = arrSplit[i];
            }

            for (var i = 0; i < arrSplit.Length; i++)
            {
                arrCantBeRev[i] = arrSplit[i];
            }

            strCantBeRev = arrCantBeRev.OptimizeRegex(1).RemoveLastDelimiter('|');

            var strTempFileName = string.Empty;
            string[] arrSpelling;
            string strMatch;
            var strTextFound = string.Empty;
            var strExtra = string.Empty;
            var strReverse = string.Empty;
            var strReverseEnding = string.Empty;
            var strFoundEnding = string.Empty;
            var strUpper = string.Empty;
            var strTextResult = string.Empty;
            // Working table of candidate pairs, one row each. Column 0 is the first form, 1 the
            // other form, 3 the found type as text or "9999" for rows from style data, 4 the text
            // matched in the input, 5 foundation text and 8 extra text. Found pairs fill rows from
            // 0, and style rows follow from intFoundCount onwards.
            var arrTextFound = new string[3000, 9];
            var UC = string.Empty;
            var strFoundWords = string.Empty;
            var boolIgnore = false;
            var intFoundCount = 0;
            var arrFoundPos = 0;
            // Indexes 1 to 13 of strGen name each found type. The style branch later drops the
            // first two characters of an entry to build pattern text; index 0 is left unset and is
            // not read there, because defaultPref[0] stays zero.
            var strGen = new string[14];
            // Ending pairs for types 1 to 10: column 1 is the ending of the found form, column 2
            // the ending of its reverse, and rows 11 to 13 stay null. The reverse word of a found
            // pair swaps the column 1 ending for the column 2 one, and the preference search uses
            // the preference value itself as a column index.
            var strGenArray = new string[14, 3];


            // The switch fills strGen in index order. Entries 12 and 13 splice the forward list
            // patterns between a name and a trailing match for whitespace, '.' or ',' at the end.
            for (var i = 1; i < 14; i++)
            {
                switch (i)
                {
                    case 1:
                        strGen[i] = "AAS_AS";
                        break;
                    case 2:
                        strGen[i] = "ASS_AS";
                        break;
                    case 3:
                        strGen[i] = "BSS_BS";
                        break;
                    case 4:
                        strGen[i] = "ESS_ES";
                        break;
                    case 5:
                        strGen[i] = "IES_Y";
                        break;
                    case 6:
                        strGen[i] = "ISS_IS";
                        break;
                    case 7:
                        strGen[i] = "LES_Y";
                        break;
                    case 8:
                        strGen[i] = "MAC_MC";
                        break;
                    case 9:
                        strGen[i] = "MAX_MIN";
                        break;
                    case 10:
                        strGen[i] = "MIN_MAX_S";
                        break;
                    case 11:
                        strGen[i] = "MIN_MAX";
                        break;
                    case 12:
                        strGen[i] = @"VERB_S_CO^[s]*?((" + strNotRev + @")[s]?)[\s.,]$";
                        break;
                    case 13:
                        strGen[i] = @"VERB_Z_S^[s]*?((" + strCantBeRev + @")[s]?)[\s.,]$";
                        break;
                }
            }

            for (var i = 1; i < 14; i++)
            {
                switch (i)
                {
                    case 1:
                        strGenArray[i, 1] = "AS";
                        strGenArray[i, 2] = "AAS";
                        break;
                    case 2:
                        strGenArray[i, 1] = "AS";
                        strGenArray[i, 2] = "ASS";
                        break;
                    case 3:
                        strGenArray[i, 1] = "BS";
                        strGenArray[i, 2] = "BSS";
                        break;
                    case 4:
                        strGenArray[i, 1] = "ES";
                        strGenArray[i, 2] = "ESS";
                        break;
                    case 5:
                        strGenArray[i, 1] = "Y";
                        strGenArray[i, 2] = "IES";
                        break;
                    case 6:
                        strGenArray[i, 1] = "IS";
                        strGenArray[i, 2] = "ISS";
                        break;
                    case 7:
                        strGenArray[i, 1] = "Y";
                        strGenArray[i, 2] = "LES";
                        break;
                    case 8:
                        strGenArray[i, 1] = "MC";
                        strGenArray[i, 2] = "MAC";
                        break;
                    case 9:
                        strGenArray[i, 1] = "MAX";
                        strGenArray[i, 2] = "MIN";
                        break;
                    case 10:
                        strGenArray[i, 1] = "MIN";
                        strGenArray[i, 2] = "MAX";
                        break;
                }
            }

            //check to see if the text is cantbereversed or notreversed and if so
            //build a string to extract it and check as normal
            var intFoundType = 0;
            // defaultPref[0] is never written by the settings loop, so with intFoundType still 0
            // this flag stays true and the first scan below always runs.
            var boolNoPrefs = true;
            if (defaultPref[intFoundType] != 0)
            {
                boolNoPrefs = false;
            }

            if (boolNoPrefs)
            {
                // The first scan matches the cant-be-reversed pattern text followed by the
                // not-reversed pattern text as one regex. The group numbers tested below depend on
                // the bracket layout of that combined text, so editing either list's pattern text
                // shifts them. Split(')').Length is the number of ')' plus one, so intGroupCount -
                // 2, used for found type 12, equals the number of closing brackets.
                strTempFileName = strCantBeRev + strNotRev;
                var intGroupCount = strTempFileName.Split(')').Length + 1;
                var foundMatches = Regex.Matches(InputText, strTempFileName, RegexOptions.IgnoreCase);
                UpdateProgress(0, InputText.Length / 5000, 30, 0);
                // strSeenWords starts as the lower-cased can't-check list with ';' turned into
                // '|', then gains each new match. Repeated matches, and matches already listed
                // there, are therefore skipped. The bars around each lookup keep one word from
                // matching inside another.
                var strSeenWords = "|" + strWordsWeCantCheck.ToLower().Replace(';', '|');
                foreach (Match foundMatch in foundMatches)
                {
                    UpdateProgress(1, 0, 0, 0);
                    strTextFound = foundMatch.ToString();
                    var strTextFoundUpper = strTextFound.ToUpper();
                    var boolSeen = false;
                    if (strSeenWords.IndexOf("|" + strTextFound.ToLower() + "|") > -1)
                    {
                        boolSeen = true;
                    }
                    else
                    {
                        strSeenWords = strSeenWords + strTextFound.ToLower() + "|";
                    }

                    if (!boolSeen)
                    {
                        // The first non-empty group among those listed decides the found type,
                        // checked in this order; a match with none of them falls through to type
                        // 12.
                        if (!string.IsNullOrEmpty(foundMatch.Groups[4].ToString()))
                        {
                            intFoundType = 1;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[5].ToString()))
                        {
                            intFoundType = 2;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[6].ToString()))
                        {
                            intFoundType = 3;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[8].ToString()))
                        {
                            intFoundType = 4;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[9].ToString()))
                        {
                            intFoundType = 5;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[11].ToString()))
                        {
                            intFoundType = 6;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[12].ToString()))
                        {
                            intFoundType = 7;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[13].ToString()))
                        {
                            intFoundType = 8;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[16].ToString()))
                        {
                            intFoundType = 9;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[18].ToString()))
                        {
                            intFoundType = 10;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[20].ToString()))
                        {
                            intFoundType = 11;
                        }
                        else if (!string.IsNullOrEmpty(foundMatch.Groups[24].ToString()))
                        {
                            intFoundType = 13;
                        }
                        else
                        {
                            intFoundType = 12;
                        }

                        // For several types the found word is rebuilt from the stem in group 2
                        // plus a fixed or captured ending, and for types 8 and 9 a further
                        // captured part goes into strExtra. For type 12 the text captured by the
                        // last group is cut from the end of the match.
                        switch (intFoundType)
                        {
                            case 3:
                                strTextFound = foundMatch.Groups[2].ToString() + "BS";
                                break;
                            case 5:
                                strTextFound = foundMatch.Groups[2].ToString() + "Y";
                                break;
                            case 7:
                                strTextFound = foundMatch.Groups[2].ToString() + "Y";
                                break;
                            case 8:
                                strTextFound = foundMatch.Groups[2].ToString() + foundMatch.Groups[14].ToString();
                                strExtra = foundMatch.Groups[15].ToString();
                                break;
                            case 9:
                                strTextFound = foundMatch.Groups[2].ToString();
                                strExtra = foundMatch.Groups[17].ToString();
                                break;
                            case 10:
                                strTextFound = foundMatch.Groups[2].ToString() + "MIN";
                                break;
                            case 11:
                                strTextFound = foundMatch.Groups[2].ToString() + foundMatch.Groups[21].ToString();
                                break;
                            case 12:
                                var strTrailing = foundMatch.Groups[intGroupCount - 2].ToString();
                                if (!string.IsNullOrEmpty(strTrailing))
                                {
                                    strTextFound = strTextFound.Substring(0, strTextFound.Length - strTrailing.Length);
                                }

                                break;
                        }

                        strTextFound = strTextFound.ToLower();
                        // An empty found word hits this break, which leaves the whole foreach over
                        // matches, so later matches of the first scan are not processed.
                        if (strTextFound.Length == 0)
                        {
                            break;
                        }

                        // The reverse form is derived by type. Types in the first group swap the
                        // found ending for the reverse ending from strGenArray, and string.Replace
                        // changes every occurrence, not only the last. For example, type 1 with
                        // found "kas" gives "kaas".
                        switch (intFoundType)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 10:
                                strReverse = strTextFound.Replace(strGenArray[intFoundType, 1].ToLower(), strGenArray[intFoundType, 2].ToLower());
                                break;
                            // Types 8 and 9 append strExtra and then remove every occurrence of
                            // it, so any copy of strExtra already inside the found word is removed
                            // as well.
                            case 8:
                                strReverse = (strTextFound + strExtra).Replace(strExtra, "");
                                break;
                            case 9:
                                strReverse = strTextFound + strExtra;
                                strReverse = strReverse.Replace(strExtra, "");
                                break;
                            case 11:
                                // Type 11 takes the reverse by cutting intCut characters from the
                                // end of the found word.
                                var intCut = strTextFound.EndsWith("") ? 3 : 2;
                                strReverse = strTextFound.Remove(strTextFound.Length - intCut);
                                break;
                            // Types 12 and 13 look the found word up in the forward column of
                            // their pair table and take the reverse from column 0. If no row
                            // matches, strReverse keeps the value left by an earlier match, since
                            // it is declared outside the loop.
                            case 12:
                                for (var i = 0; i < arrNotRevPairs.GetLength(0); i++)
                                {
                                    if (arrNotRevPairs[i, 1] == strTextFound)
                                    {
                                        strReverse = arrNotRevPairs[i, 0];
                                        break;
                                    }
                                }

                                break;
                            case 13:
                                for (var i = 0; i < arrCantBeRevPairs.GetLength(0); i++)
                                {
                                    if (arrCantBeRevPairs[i, 1] == strTextFound)
                                    {
                                        strReverse = arrCantBeRevPairs[i, 0];
                                        break;
                                    }
                                }

                                break;
                        }

                        // For types 1 to 6, both words are cut to their text up to the first
                        // occurrence of their ending plus two characters. Tracing type 1: reverse
                        // "kaas" has "aas" at index 1 and becomes "kaa"; found "kas" has "as" at
                        // index 1 and stays "kas".
                        if (intFoundType <= 6)
                        {
                            switch (intFoundType)
                            {
                                case 1:
                                    strReverseEnding = "AAS";
                                    strFoundEnding = "AS";
                                    break;
                                case 2:
                                    strReverseEnding = "ASS";
                                    strFoundEnding = "AS";
                                    break;
                                case 3:
                                    strReverseEnding = "BSS";
                                    strFoundEnding = "BS";
                                    break;
                                case 4:
                                    strReverseEnding = "ESS";
                                    strFoundEnding = "ES";
                                    break;
                                case 5:
                                    strReverseEnding = "IES";
                                    strFoundEnding = "Y";
                                    break;
                                case 6:
                                    strReverseEnding = "ISS";
                                    strFoundEnding = "IS";
                                    break;
                            }

                            strReverse = strReverse.Substring(0, strReverse.IndexOf(strReverseEnding.ToLower()) + 2);
                            strTextFound = strTextFound.Substring(0, strTextFound.IndexOf(strFoundEnding.ToLower()) + 2);
                        }

                        UC = strReverse.ToUpper();
                        // The pair goes on only when its upper-case reverse has not been recorded
                        // in strFoundWords and the found word is on neither the can't-check list
                        // nor SpellingVariationsToIgnore.
                        if (strReverse.IndexOf("", 0) == -1
                            && strFoundWords.IndexOf(";" + UC + ";", 0) == -1
                            && strWordsWeCantCheck.IndexOf(";" + strTextFoundUpper + ";", 0) == -1
                            && !IgnoreLists.SpellingVariationsToIgnore.Contains(strTextFoundUpper.ToLower()))
                        {
                            // boolIgnore is declared outside the loop and is cleared only when UC
                            // is absent from the can't-check list; otherwise the value left by the
                            // previous match carries over.
                            if (strWordsWeCantCheck.IndexOf(";" + UC + ";", 0) == -1)
                            {
                                boolIgnore = false;
                            }

                            // For types 1 to 4, reverse words listed in arrReverseWordsToSkip are
                            // dropped.
                            if (intFoundType < 5)
                            {
                                if (arrReverseWordsToSkip.Contains(UC))
                                {
                                    boolIgnore = true;
                                }
                            }
                            else if (intFoundType == 11)
                            {
                                if (UC.IndexOf("CHOOS", 0) != -1
                                    || UC.IndexOf("CHOS", 0) != -1
                                    || UC.IndexOf("", 0) != -1)
                                {
                                    boolIgnore = true;
                                }
                            }

                            if (!boolIgnore)
                            {
                                // The outcome of ContainsNoRegex on UC becomes the final ignore
                                // decision for the pair.
                                boolIgnore = UC.ContainsNoRegex();
                                if (!boolIgnore)
                                {
                                    strFoundWords = strFoundWords + ";" + UC;
                                    if (intFoundCount == arrTextFound.Length)
                                    {
                                        arrTextFound = MultiArrayAdjuster.GrowMultiDStringArray(arrTextFound, 1000, 0);
                                    }

                                    // A pair whose two forms are both on
                                    // SpellingVariationsToIgnore leaves its row empty, yet
                                    // intFoundCount still advances. Later loops skip such rows
                                    // because column 3 is empty there.
                                    if (!IgnoreLists.SpellingVariationsToIgnore.Contains(strReverse) || !IgnoreLists.SpellingVariationsToIgnore.Contains(strTextFound))
                                    {
                                        arrTextFound[intFoundCount, 0] = strReverse;
                                        arrTextFound[intFoundCount, 1] = strTextFound;
                                        arrTextFound[intFoundCount, 3] = Convert.ToString(intFoundType);
                                    }

                                    intFoundCount++;
                                }
                            }
                        }
                    }
                }
            }

            // check to see if we've any settings
            var valUpPos = -1;
            if (styleDependent)
            {
                // valUpPos is the last row index of the style find/replace table, or -1 without
                // style data, which makes the style loops below run zero times.
                valUpPos = StyleData.FindReplace.GetUpperBound(0);
            }

            var arrFound = new string[1];
            var arrFoundLower = new string[1];

            // Without style data the lists hold just the found pairs. With style data they get a
            // fixed 3000 slots, because style rows and type-14 rows are written after the found
            // pairs, at intFoundCount plus an offset.
            if (!styleDependent)
            {
                arrFound = new string[intFoundCount];
                arrFoundLower = new string[intFoundCount];
            }
            else
            {
                arrFound = new string[3000];
                arrFoundLower = new string[3000];
            }

            // Found type per row, 0 where none is known; sized 3000 like the style-side lists so
            // that rows appended after the found pairs fit.
            var arrFoundTypes = new int[3000];

            // arrFoundLower gets each pair's first form, used for the prefix tests in the second
            // scan. arrFound gets the same word plus the part 0 tag of its type and is used only
            // to build the second scan pattern.
            for (var i = 0; i < intFoundCount; i++)
            {
                if (!string.IsNullOrEmpty(arrTextFound[i, 3]))
                {
                    arrFoundLower[i] = arrTextFound[i, 0];
                    arrFoundTypes[i] = Convert.ToInt32(arrTextFound[i, 3]);
                }
            }

            for (var i = 0; i < intFoundCount; i++)
            {
                if (arrFoundTypes[i] != 0)
                {
                    arrFound[i] = arrTextFound[i, 0] + GetItalicStartTag(arrFoundTypes[i], 0, string.Empty);
                }
            }

            strUpper = string.Empty;
            if (styleDependent)
            {
                if (intFoundCount + valUpPos > arrTextFound.GetUpperBound(0))
                {
                    arrTextFound = MultiArrayAdjuster.GrowMultiDStringArray(arrTextFound, 5, valUpPos);
                }

                // Style rows take the slots right after the found pairs, and column 3 gets the
                // marker "9999" that later code uses to tell them apart. A style row with an empty
                // first column leaves its slot empty.
                for (var i = 0; i <= valUpPos; i++)
                {
                    if (!string.IsNullOrEmpty(StyleData.FindReplace.ElementAtOrDefault(i, 0)))
                    {
                        arrFound[intFoundCount + i] = StyleData.FindReplace.ElementAtOrDefault(i, 0);
                        arrFoundLower[intFoundCount + i] = StyleData.FindReplace.ElementAtOrDefault(i, 0)?.ToLower();
                        arrTextFound[intFoundCount + i, 3] = "9999";
                    }
                }

                // Found pairs of a type that has a preference are blanked, including
                // arrFoundLower, so those pairs no longer match in the second scan.
                for (var i = 0; i <= intFoundCount; i++)
                {
                    if (defaultPref[arrFoundTypes[i]] != 0)
                    {
                        arrTextFound[i, 0] = string.Empty;
                        arrTextFound[i, 1] = string.Empty;
                        arrTextFound[i, 2] = string.Empty;
                        arrTextFound[i, 3] = string.Empty;
                        arrTextFound[i, 4] = string.Empty;
                        arrFoundLower[i] = string.Empty;
                    }
                }

                // For each preferred type, the strGen entry minus its first two characters is
                // appended to strUpper with a terminating character class, and type 1 also gets
                // "T*?". For example, index 1, "AAS_AS", contributes "S_AST*?" before the class.
                // Pieces are appended back to back, and for a preference value of 1 the long
                // ending is replaced by the short one in all of strUpper built so far.
                for (var i = 0; i <= defaultPref.GetUpperBound(0); i++)
                {
                    if (defaultPref[i] != 0)
                    {
                        strTextResult = strGen[i].Substring(2, strGen[i].Length - 2);
                        if (i == 1)
                        {
                            strTextResult += "T*?";
                        }

                        strUpper = strUpper + strTextResult + "[\\s.,/’:;\">]";

                        // replace the last letter for the RESULT string
                        if (defaultPref[i] == 1)
                        {
                            switch (i)
                            {
                                case 1:
                                    strUpper = strUpper.Replace("AAS", "AS");
                                    break;
                                case 2:
                                    strUpper = strUpper.Replace("ASS", "AS");
                                    break;
                                case 3:
                                    strUpper = strUpper.Replace("BSS", "BS");
                                    break;
                                case 4:
                                    strUpper = strUpper.Replace("ESS", "ES");
                                    break;
                                case 5:
                                    strUpper = strUpper.Replace("IES", "Y");
                                    break;
                                case 6:
                                    strUpper = strUpper.Replace("ISS", "IS");
                                    break;
                            }
                        }
                    }
                }
            }

            // arrFound is reordered by SortItRevOneD and, in the pattern below, sits after
            // strUpper inside one capturing group.
            arrFound = SortItRevOneD(arrFound);
            // The group must not be preceded by a hyphen, a listed letter or '<', and must not be
            // followed by a listed letter or '>'. Matching is case-insensitive through both (?i)
            // and the option.
            strTempFileName = @"(?i)(?<![-äëïöüàèìòùáéíóúÁÉÍÓÚA-ZāēīōūÃÑÕÇñõç\<]|\<)(" + strUpper;
            strTempFileName += arrFound.OptimizeRegex(1).RemoveLastDelimiter('|');
            strTempFileName += @")(?![äëïöüàèìòùáéíóúÁÉÍÓÚA-ZāēīōūÃÑÕÇñõç]|\>)";

            strMatch = string.Empty;
            // Lower-cased here because the preference search passes this list to
            // IgnoreReverseMatch together with lower-case matches.
            strWordsWeCantCheck = strWordsWeCantCheck.ToLower();

            var intNotReversedPos = 0;
            if (strTempFileName.Length > 4)
            {
                var matches = Regex.Matches(InputText, strTempFileName, RegexOptions.IgnoreCase);
                // arrSpelling keeps every match lower-cased. From it, GetWordsWeCantCheck collects
                // the second word of each StyleDependentPairsToIgnore pair that occurs in the text
                // and whose two words both appear in column 1 of the style find/replace data;
                // matches equal to those words are then skipped.
                arrSpelling = matches.Cast<Match>().Select(i => i.Value.ToLower()).ToArray();
                var words = GetWordsWeCantCheck(arrSpelling);
                UpdateProgress(0, InputText.Length / 5000, 10, 0);

                foreach (Match match in matches)
                {
                    UpdateProgress(1, 0, 0, 0);

                    if (!string.IsNullOrEmpty(match.Value))
                    {
                        strMatch = match.Value.ToLower();
                        if (!IgnoreLists.SpellingVariationsToIgnore.Contains(strMatch) && !words.Contains(strMatch))
                        {
                            var boolMatch = false;
                            var matchNotFoundInSharedList = false;
                            // Style rows are tried first. A row fits when its lower-cased word is
                            // a prefix of the match, and a "9999" row needs the match to equal it.
                            // The matched text goes into column 4, and find/replace columns 0, 1,
                            // 2 and 7 go into columns 0, 1, 5 and 8. A hit of the same length ends
                            // the search, while a shorter prefix hit keeps going, so a later row
                            // can overwrite it.
                            if (styleDependent)
                            {
                                for (var i = intFoundCount; i <= intFoundCount + valUpPos; i++)
                                {
                                    if (arrFoundLower[i].IsNotEmpty() && strMatch.IndexOf(arrFoundLower[i]) == 0)
                                    {
                                        if (arrTextFound[i, 3] != "9999" || strMatch == arrFoundLower[i])
                                        {
                                            arrTextFound[i, 4] = match.Value;
                                            if (i - intFoundCount <= StyleData.FindReplace.GetUpperBound(0))
                                            {
                                                arrTextFound[i, 0] = StyleData.FindReplace.ElementAtOrDefault(i - intFoundCount, 0)?.ToLower();
                                                arrTextFound[i, 1] = StyleData.FindReplace.ElementAtOrDefault(i - intFoundCount, 1);
                                                arrTextFound[i, 5] = StyleData.FindReplace.ElementAtOrDefault(i - intFoundCount, 2);
                                                arrTextFound[i, 8] = StyleData.FindReplace.ElementAtOrDefault(i - intFoundCount, 7);
                                            }

                                            boolMatch = true;
                                            if (strMatch.Length == arrFoundLower[i].Length)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            if (!boolMatch)
                            {
                                // When no style row fitted, the found pairs are tried in order.
                                // The first one whose first form is a prefix of the match is
                                // handled by type, after which the loop ends.
                                for (var i = 0; i < intFoundCount; i++)
                                {
                                    if (!string.IsNullOrEmpty(arrFoundLower[i]) && strMatch.IndexOf(arrFoundLower[i]) == 0)
                                    {
                                        // For types 5, 6 and 13, the match is recorded, and if it
                                        // is listed in the bracketed table, that row's foundation
                                        // text goes to column 5. Type 13 accepts only the match
                                        // "thesis"; any other match ends the loop with nothing
                                        // recorded and without marking the match as unlisted.
                                        if (arrFoundTypes[i] == 6 || arrFoundTypes[i] == 13 || arrFoundTypes[i] == 5)
                                        {
                                            var boolAllowed = true;
                                            if (arrFoundTypes[i] == 13 && strMatch != "thesis")
                                            {
                                                boolAllowed = false;
                                            }

                                            if (!boolAllowed)
                                            {
                                                break;
                                            }
                                            arrTextFound[i, 4] = match.Value;
                                            if (astrCantBeRev.IndexOf("[" + strMatch + "]", 0) > -1)
                                            {
                                                for (var a = 0; a <= astrCantBeRev_any.GetUpperBound(0); a++)
                                                {
                                                    if (astrCantBeRev_any[a, 0].IndexOf("[" + strMatch + "]", 0) > -1)
                                                    {
                                                        arrTextFound[i, 5] = astrCantBeRev_any[a, 1];
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else if (arrFoundTypes[i] == 11)
                                        {
                                            // Type 11 matches containing "the same" end the loop
                                            // unrecorded.
                                            if (strMatch.IndexOf("the same", 0) != -1)
                                            {
                                                break;
                                            }
                                            arrTextFound[i, 4] = match.Value;
                                        }
                                        else if (arrFoundTypes[i] == 12)
                                        {
                                            // Type 12 records a match that does not start with 's'
                                            // unless it is one of the listed words or starts with
                                            // "chosen". It records a match that does start with
                                            // 's' unless the original-case text starts with "ss".
                                            if (strMatch.IndexOf("s", 0) != 0)
                                            {
                                                if (strMatch != "commerce"
                                                    && strMatch != "choose"
                                                    && strMatch != "chose"
                                                    && strMatch.IndexOf("chosen", 0) != 0)
                                                {
                                                    arrTextFound[i, 4] = match.Value;
                                                }
                                            }
                                            else if (match.Value.IndexOf("ss") != 0)
                                            {
                                                arrTextFound[i, 4] = match.Value;
                                            }

                                            if (astrCantBeRev.IndexOf("[" + strMatch + "]", 0) > -1)
                                            {
                                                for (var a = 0; a <= astrCantBeRev_any.GetUpperBound(0); a++)
                                                {
                                                    if (astrCantBeRev_any[a, 0].IndexOf("[" + strMatch + "]", 0) > -1)
                                                    {
                                                        arrTextFound[i, 5] = astrCantBeRev_any[a, 1];
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            arrTextFound[i, 4] = match.Value;
                                        }

                                        break;
                                    }

                                    // The unlisted flag is set only when the loop reaches its last
                                    // row without a prefix hit. With no found pairs the loop does
                                    // not run, so the following test sets the flag instead.
                                    if (i == intFoundCount - 1)
                                    {
                                        matchNotFoundInSharedList = true;
                                    }
                                }

                                if (intFoundCount == 0)
                                {
                                    matchNotFoundInSharedList = true;
                                }

                                // An unlisted match not excluded by IgnoreReverseMatch is tried
                                // against each preferred type. A preference of 1 looks for the
                                // column 2 ending and swaps in column 1; any other value looks for
                                // column 1 and swaps in the column named by the value, so only 1
                                // and 2 select an ending. Example: defaultPref[4] = 1 looks for
                                // "ess" past position 1, and "abcess" gives the variant "abces".
                                if (matchNotFoundInSharedList && !IgnoreReverseMatch(strMatch, StringListConverters.FromLegacyList(strWordsWeCantCheck, ';')))
                                {
                                    // check spelling variation that isn't included here...
                                    for (var i = 0; i <= strGenArray.GetUpperBound(0); i++)
                                    {
                                        if (defaultPref[i] != 0)
                                        {
                                            var column = 1;
                                            if (defaultPref[i] == 1)
                                            {
                                                column = 2;
                                            }

                                            if (strMatch.IndexOf(strGenArray[i, column].ToLower()) > 1)
                                            {
                                                var boolNotKnown = false;
                                                var text = match.Value;
                                                var letter = text[0];
                                                // The spelling service is asked only about words
                                                // starting with a capital letter. When both the word
                                                // and its variant fail, the word is treated as
                                                // unknown and skipped. Any exception from the
                                                // service is swallowed and leaves the word counted
                                                // as known.
                                                try
                                                {
                                                    if (letter.IsUppercase() && !spellingService.TestWord(text))
                                                    {
                                                        var testText = text.Replace(strGenArray[i, column].ToLower(), strGenArray[i, defaultPref[i]].ToLower());
                                                        if (!spellingService.TestWord(testText))
                                                        {
                                                            boolNotKnown = true;
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }

                                                // A known word becomes a new type-14 row right after
                                                // the style rows. valUpPos is raised first, so the
                                                // row lands at intFoundCount plus the new value. The
                                                // row is marked "9999", holds the match in columns 0
                                                // and 4 and the variant in column 1, and takes the
                                                // type's foundation and extra texts when set.
                                                // defaultPref is only filled with style data, so
                                                // such rows appear only then.
                                                if (boolNotKnown == false)
                                                {
                                                    valUpPos++;
                                                    arrFoundLower[intFoundCount + valUpPos] = strMatch;
                                                    arrTextFound[intFoundCount + valUpPos, 0] = strMatch;
                                                    arrTextFound[intFoundCount + valUpPos, 4] = strMatch;
                                                    arrTextFound[intFoundCount + valUpPos, 3] = "9999";
                                                    arrFoundTypes[intFoundCount + valUpPos] = 14;
                                                    if (!string.IsNullOrEmpty(intFoundationPref[i]))
                                                    {
                                                        arrTextFound[intFoundCount + valUpPos, 5] = intFoundationPref[i];
                                                    }

                                                    if (!string.IsNullOrEmpty(extraPref[i]))
                                                    {
                                                        arrTextFound[intFoundCount + valUpPos, 8] = extraPref[i];
                                                    }

                                                    var reverseText = text.Replace(strGenArray[i, column].ToLower(), strGenArray[i, defaultPref[i]].ToLower());
                                                    arrTextFound[intFoundCount + valUpPos, 1] = reverseText;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // With style data, the row count grows by valUpPos + 1 to cover style and type-14
                // rows, so the loops below see them.
                if (styleDependent)
                {
                    intFoundCount += valUpPos + 1;
                }

                // Rows that matched in the text have column 4 set; that column is lower-cased and
                // the rows are counted. The count, intNotReversedPos, is passed with column 4 to
                // ReduceMultiArraySize and bounds every row loop after it.
                for (var i = 0; i < intFoundCount; i++)
                {
                    if (!string.IsNullOrEmpty(arrTextFound[i, 4]))
                    {
                        arrTextFound[i, 4] = arrTextFound[i, 4].ToLower();
                        intNotReversedPos++;
                    }
                }

                arrTextFound = MultiArrayAdjuster.ReduceMultiArraySize(arrTextFound, 4, intNotReversedPos);


                // reset finaltype list
                for (var i = 0; i < intNotReversedPos; i++)
                {
                    // Types are rebuilt from column 3 because the row order may have changed. The
                    // style marker "9999" is no type: such rows have none, as before the reorder.
                    arrFoundTypes[i] = arrTextFound[i, 3] == "9999" ? 0 : Convert.ToInt32(arrTextFound[i, 3]);
                }

                // arrFound is cleared and reused: each entry now collects the shared stem of a
                // row's two forms followed by its ending alternatives.
                for (var i = 0; i < arrFound.Length; i++)
                {
                    arrFound[i] = string.Empty;
                }

                var intLengthMain = 0;
                var intLengthReverse = 0;
                var intFinalLength = 0;
                var intFinalSize = 0;
                var finalUCGenWord = string.Empty;
                var strGenWord = string.Empty;

                var newHighestPos = 0;

                // The stem is the common prefix of columns 0 and 1, built character by character
                // up to the shorter length. intFinalSize is the index where the forms first
                // differ, or 0 if they agree throughout. Example: "kaa" and "kas" agree on "ka"
                // and differ at index 2, so the stem is "ka" and the endings are "a" and "s".
                for (var i = 0; i < intNotReversedPos; i++)
                {
                    if (!string.IsNullOrEmpty(arrTextFound[i, 4]))
                    {
                        intLengthMain = arrTextFound[i, 0].Length;
                        intLengthReverse = arrTextFound[i, 1].Length;
                        if (intLengthMain <= intLengthReverse)
                        {
                            intFinalLength = intLengthMain;
                        }
                        else
                        {
                            intFinalLength = intLengthReverse;
                        }

                        intFinalSize = 0;
                        for (var ii = 0; ii < intFinalLength; ii++)
                        {
                            if (arrTextFound[i, 0].Substring(ii, 1) == arrTextFound[i, 1].Substring(ii, 1))
                            {
                                arrFound[i] += arrTextFound[i, 0].Substring(ii, 1);
                            }
                            else
                            {
                                intFinalSize = ii;
                                break;
                            }
                        }

                        // A style row whose two forms share no first character takes its whole
                        // first form as the stem.
                        if (intFinalSize == 0 && string.IsNullOrEmpty(arrFound[i]) && arrTextFound[i, 3] == "9999" && !string.IsNullOrEmpty(arrTextFound[i, 0]))
                        {
                            intFinalSize = intFinalLength;
                            arrFound[i] = arrTextFound[i, 0];
                        }

                        // The remaining endings are cut from both forms after the stem; for
                        // "abces" and "abcess" no difference appears within five characters, so
                        // the endings are "" and "s". With equal lengths and intFinalSize at 0,
                        // meaning the forms are identical or differ at their first character, both
                        // endings stay empty. Types below 10, which include style rows at type 0,
                        // take the column 0 remainder as finalUCGenWord; types 10 and up swap the
                        // two.
                        if (intLengthMain != intLengthReverse || intFinalSize > 0)
                        {
                            if (intFinalSize > 0)
                            {
                                intFinalLength = intFinalSize;
                            }

                            if (arrFoundTypes[i] < 10)
                            {
                                finalUCGenWord = arrTextFound[i, 0].Substring(intFinalLength, arrTextFound[i, 0].Length - intFinalLength);
                                strGenWord = arrTextFound[i, 1].Substring(intFinalLength, arrTextFound[i, 1].Length - intFinalLength);
                            }
                            else
                            {
                                strGenWord = arrTextFound[i, 0].Substring(intFinalLength, arrTextFound[i, 0].Length - intFinalLength);
                                finalUCGenWord = arrTextFound[i, 1].Substring(intFinalLength, arrTextFound[i, 1].Length - intFinalLength);
                            }
                        }
                        else
                        {
                            finalUCGenWord = string.Empty;
                            strGenWord = string.Empty;
                        }

                        // Ending lengths are taken before any tag is appended, and they decide
                        // which ending is written first.
                        intLengthMain = finalUCGenWord.Length;
                        intLengthReverse = strGenWord.Length;
                        var boolItalicText = false;
                        var boolItalicUpper = false;
                        // For style rows, the stem plus one ending is looked up in column 1 of the
                        // find/replace table. A hit with strGenWord sets boolItalicText, a hit
                        // with finalUCGenWord sets boolItalicUpper, and only that ending is then
                        // added.
                        if (arrTextFound[i, 3] == "9999")
                        {
                            var strTest = arrFound[i] + strGenWord;
                            for (var ii = 0; ii <= StyleData.FindReplace.GetUpperBound(0); ii++)
                            {
                                if (strTest == StyleData.FindReplace.ElementAtOrDefault(ii, 1))
                                {
                                    boolItalicText = true;
                                    break;
                                }
                            }
                            if (!boolItalicText)
                            {
                                strTest = arrFound[i] + finalUCGenWord;
                                for (var ii = 0; ii <= StyleData.FindReplace.GetUpperBound(0); ii++)
                                {
                                    if (strTest == StyleData.FindReplace.ElementAtOrDefault(ii, 1))
                                    {
                                        boolItalicUpper = true;
                                        break;
                                    }
                                }
                            }

                            if (!boolItalicUpper && !boolItalicText)
                            {
                                // When neither ending is in the table and type 1 or 5 has a
                                // preference, the last character of the stem picks which
                                // preference applies. If the first letters of the two endings form
                                // "re" or "es", one of the two flags is set, for a preference of 1
                                // or 2.
                                if (defaultPref[5] != 0 || defaultPref[1] != 0)
                                {
                                    var intCheck = 0;
                                    if (arrFound[i].Substring(arrFound[i].Length - 1, 1) == "曹")
                                    {
                                        intCheck = defaultPref[1];
                                    }
                                    else if (arrFound[i].Substring(arrFound[i].Length - 1, 1) == "暴")
                                    {
                                        intCheck = defaultPref[5];
                                    }

                                    if (intCheck != 0)
                                    {
                                        if (!string.IsNullOrEmpty(finalUCGenWord) && !string.IsNullOrEmpty(strGenWord))
                                        {
                                            var strCheck = finalUCGenWord.Substring(0, 1) + strGenWord.Substring(0, 1);
                                            strCheck = strCheck.ToLower();
                                            if (strCheck == "re" || strCheck == "es")
                                            {
                                                if (intCheck == 2)
                                                {
                                                    if (finalUCGenWord.Substring(0, 1).ToLower() == "i")
                                                    {
                                                        boolItalicText = true;
                                                    }
                                                    else
                                                    {
                                                        boolItalicUpper = true;
                                                    }
                                                }
                                                else if (intCheck == 1)
                                                {
                                                    if (finalUCGenWord.Substring(0, 1).ToLower() == "i")
                                                    {
                                                        boolItalicText = true;
                                                    }
                                                    else
                                                    {
                                                        boolItalicUpper = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // With neither flag set, both endings get their type's tags and are joined
                        // by '|', the longer untagged ending first and strGenWord first on equal
                        // lengths. Nothing is added if endings and tags are all empty. Type 13
                        // passes the stem to its part 1 tag so that the tag can depend on it.
                        if (!boolItalicUpper && !boolItalicText)
                        {
                            if (arrFoundTypes[i] == 13)
                            {
                                finalUCGenWord = finalUCGenWord + GetItalicStartTag(arrFoundTypes[i], 1, arrFound[i]);
                            }
                            else
                            {
                                finalUCGenWord = finalUCGenWord + GetItalicStartTag(arrFoundTypes[i], 1, string.Empty);
                            }

                            strGenWord = strGenWord + GetItalicStartTag(arrFoundTypes[i], 2, arrFound[i]);

                            if (!string.IsNullOrEmpty(strGenWord + finalUCGenWord))
                            {
                                if (intLengthMain > intLengthReverse)
                                {
                                    arrFound[i] += finalUCGenWord + @"|" + strGenWord;
                                }
                                else
                                {
                                    arrFound[i] += strGenWord + @"|" + finalUCGenWord;
                                }
                            }


                        }
                        else if (boolItalicText)
                        {
                            // When a style table entry matched, only that ending, with its tag, is
                            // appended to the stem.
                            finalUCGenWord = finalUCGenWord + GetItalicStartTag(arrFoundTypes[i], 1, string.Empty);
                            if (!string.IsNullOrEmpty(finalUCGenWord))
                            {
                                arrFound[i] = arrFound[i] + finalUCGenWord;
                            }
                        }
                        else if (boolItalicUpper)
                        {
                            strGenWord = strGenWord + GetItalicStartTag(arrFoundTypes[i], 2, arrFound[i]);
                            if (!string.IsNullOrEmpty(strGenWord))
                            {
                                arrFound[i] += strGenWord;
                            }
                        }

                        // Rows are compacted to the front: when earlier rows were skipped, columns
                        // 0 and 1 move to newHighestPos and columns 0 to 4 of row i are cleared.
                        if (newHighestPos != i)
                        {
                            for (var ii = 0; ii < 2; ii++)
                            {
                                arrTextFound[newHighestPos, ii] = arrTextFound[i, ii];
                            }

                            for (var ii = 0; ii < 5; ii++)
                            {
                                arrTextFound[i, ii] = string.Empty;
                            }
                        }

                        newHighestPos++;
                    }
                    else
                    {
                        arrFound[i] = string.Empty;
                    }
                }

                // At least one result row is allocated even when no pair survived, so the new
                // arrays are never empty.
                arrFoundPos = newHighestPos;
                if (arrFoundPos == 0)
                {
                    arrFoundPos = 1;
                }

                // The caller's arrays are replaced here with four count columns and eight string
                // columns per pair, starting as zeros and nulls.
                arrInt = new int[arrFoundPos, 4];
                arrString = new string[arrFoundPos, 8];

                arrFound = SortItRevOneD(arrFound);
                strTempFileName = arrFound.OptimizeRegex(1).RemoveLastDelimiter('|');

                if (strTempFileName.Length > 0)
                {
                    // Stems with their ending alternatives form the final pattern. A match must
                    // not be preceded by a hyphen or listed letter, may take an optional trailing
                    // 's', and must not be followed by a listed letter or by '<' at the very end
                    // of the text.
                    strTempFileName = @"(?i)(?<![äëïöüàèìòùáéíóúÁÉÍÓÚA-Z\-])(" + strTempFileName + @")[s]?(?![äëïöüàèìòùáéíóúÁÉÍÓÚA-Z]|<$)";
                    var finalMatches = Regex.Matches(InputText, strTempFileName, RegexOptions.IgnoreCase);
                    UpdateProgress(0, InputText.Length / 5000, 10, 0);
                    strMatch = string.Empty;
                    var iToUse = 0;
                    foreach (Match match in finalMatches)
                    {
                        UpdateProgress(1, 0, 0, 0);
                        strMatch = match.Value.ToString();
                        strMatch = strMatch.ToLower();
                        if (!IgnoreLists.SpellingVariationsToIgnore.Contains(strMatch) && strMatch.Length > 0)
                        {
                            iToUse = 2;
                            // Rows are tried from last to first. A match starting with column 0
                            // counts for form 0 unless it also starts with a longer column 1, and
                            // one starting only with column 1 counts for form 1. iToUse stays 2
                            // when neither fits, and the scan moves on. Example: with forms "kaa"
                            // and "kas", the match "kaas" counts for form 0.
                            for (var i = newHighestPos - 1; i >= 0; i--)
                            {
                                if (strMatch.IndexOf(arrTextFound[i, 0], 0) == 0)
                                {
                                    if (strMatch.IndexOf(arrTextFound[i, 1], 0) == 0)
                                    {
                                        if (arrTextFound[i, 1].Length > arrTextFound[i, 0].Length)
                                        {
                                            iToUse = 1;
                                        }
                                        else
                                        {
                                            iToUse = 0;
                                        }
                                    }
                                    else
                                    {
                                        iToUse = 0;
                                    }
                                }
                                else if (strMatch.IndexOf(arrTextFound[i, 1], 0) == 0)
                                {
                                    iToUse = 1;
                                }

                                if (iToUse != 2)
                                {
                                    // Rows whose type has no preference count either form, while a
                                    // preferred type counts only form 0. The first hit of a form
                                    // stores the matched text in column iToUse, that form's stored
                                    // word in column iToUse + 2 and the type in count column 2,
                                    // plus the type's foundation and extra texts when a preference
                                    // exists.
                                    if (defaultPref[arrFoundTypes[i]] == 0 || defaultPref[arrFoundTypes[i]] != 0 && iToUse == 0)
                                    {
                                        arrInt[i, iToUse]++;
                                        if (arrInt[i, iToUse] == 1)
                                        {
                                            arrString[i, iToUse] = strMatch;
                                            arrString[i, iToUse + 2] = arrTextFound[i, iToUse];
                                            arrInt[i, 2] = arrFoundTypes[i];
                                            if (defaultPref[arrFoundTypes[i]] != 0)
                                            {
                                                if (!string.IsNullOrEmpty(intFoundationPref[arrFoundTypes[i]]))
                                                {
                                                    arrString[i, 4] = intFoundationPref[arrFoundTypes[i]];
                                                }

                                                if (!string.IsNullOrEmpty(extraPref[arrFoundTypes[i]]))
                                                {
                                                    arrString[i, 7] = extraPref[arrFoundTypes[i]];
                                                }
                                            }
                                        }
                                    }

                                    // Style rows ("9999"), style-driven and type-14 pairs set
                                    // flag 3 and fill the missing fields from the row. The break
                                    // then stops the scan at this row.
                                    if (arrFoundTypes[i] == 14 || defaultPref[arrFoundTypes[i]] != 0 || arrTextFound[i, 3] == "9999")
                                    {
                                        // Count column 3 is the position that WrapOldResult tests
                                        // when it sets Bespoke.
                                        arrInt[i, 3] = 1;
                                        if (string.IsNullOrEmpty(arrString[i, 3]))
                                        {
                                            arrString[i, 3] = arrTextFound[i, 1];
                                        }

                                        if (string.IsNullOrEmpty(arrString[i, 4]))
                                        {
                                            if (!string.IsNullOrEmpty(arrTextFound[i, 5]))
                                            {
                                                arrString[i, 4] = arrTextFound[i, 5];
                                            }
                                        }

                                        if (string.IsNullOrEmpty(arrString[i, 7]))
                                        {
                                            arrString[i, 7] = arrTextFound[i, 8];
                                        }

                                        break;
                                    }
                                    else if ((arrFoundTypes[i] == 12 || arrFoundTypes[i] == 13 || arrFoundTypes[i] == 6 || arrFoundTypes[i] == 5) && string.IsNullOrEmpty(arrString[i, 4]) && !string.IsNullOrEmpty(arrTextFound[i, 5]))
                                    {
                                        // Other rows of types 5, 6, 12 and 13 take the row's
                                        // foundation text when none was set yet.
                                        arrString[i, 4] = arrTextFound[i, 5];
                                    }

                                    // Only the first row that fits, scanning from the end,
                                    // receives the match.
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no pattern text, the fresh arrInt holds only zeros, so the loop reaches
                    // its last row and both arrays are set to null; callers then receive null
                    // result arrays.
                    strTempFileName = string.Empty;
                    if (arrInt != null)
                    {
                        for (var i = 0; i <= arrInt.GetUpperBound(0); i++)
                        {
                            if (arrInt[i, 0] > 0)
                            {
                                break;
                            }

                            if (i == arrInt.GetUpperBound(0))
                            {
                                arrInt = null;
                                arrString = null;
                                break;
                            }
                        }
                    }
                }

                if (arrInt != null)
                {
                    // Rows where form 1 was seen but form 0 was not, with no count and no text,
                    // are cleared in both arrays.
                    for (var i = 0; i <= arrInt.GetUpperBound(0); i++)
                    {
                        if (arrInt[i, 0] == 0 && arrString != null && !string.IsNullOrEmpty(arrString[i, 1]) && string.IsNullOrEmpty(arrString[i, 0]))
                        {
                            for (var ii = 0; ii <= arrString.GetUpperBound(1); ii++)
                            {
                                arrString[i, ii] = string.Empty;
                            }

                            for (var iii = 0; iii <= arrInt.GetUpperBound(1); iii++)
                            {
                                arrInt[i, iii] = 0;
                            }
                        }
                    }
                }

                // Both arrays go through SortItTwoArrays together and are replaced by the returned
                // pair.
                if (arrInt != null)
                {
                    (arrString, arrInt) = MultiArrayAdjuster.SortItTwoArrays(arrString, arrInt);
                    for (var i = 0; i <= arrInt.GetUpperBound(0); i++)
                    {
                        // For rows without the style flag and with both texts, the more frequent
                        // form is moved to column 1. Counts and first texts are swapped, and
                        // stored words too when both are set. Example: counts 5 and 2 become 2 and
                        // 5.
                        if (arrInt[i, 0] > arrInt[i, 1] && arrInt[i, 3] == 0 && !string.IsNullOrEmpty(arrString[i, 0]) && !string.IsNullOrEmpty(arrString[i, 1]))
                        {
                            var tempCount = 0;
                            var tempText = string.Empty;
                            tempCount = arrInt[i, 0];
                            arrInt[i, 0] = arrInt[i, 1];
                            arrInt[i, 1] = tempCount;
                            tempText = arrString[i, 0];
                            arrString[i, 0] = arrString[i, 1];
                            arrString[i, 1] = tempText;
                            if (!string.IsNullOrEmpty(arrString[i, 2]) && !string.IsNullOrEmpty(arrString[i, 3]))
                            {
                                tempText = arrString[i, 2];
                                arrString[i, 2] = arrString[i, 3];
                                arrString[i, 3] = tempText;
                            }
                        }
                    }
                }
            }
            else
            {
                // This branch uses arrInt as the caller passed it, so it must not be null here,
                // and it only resets the two count columns.
                UpdateProgress(0, 0, 0, 50);
                for (var i = 0; i < arrInt.GetLength(0); i++)
                {
                    arrInt[i, 0] = 0;
                    arrInt[i, 1] = 0;
                }
            }

            // A pattern of exactly "(?i)()" comes back as an empty string; any other value,
            // including the empty string from the no-pattern branch, is returned unchanged.
            return strTempFileName == "(?i)()" ? string.Empty : strTempFileName;
        }

        /// <summary>
        /// Folds over StyleDependentPairsToIgnore and collects the word GetExtraClause produces for
        /// each pair, passing over pairs for which it produces nothing.
        /// </summary>
        private Seq<string> GetWordsWeCantCheck(IEnumerable<string> matchedWords) =>
            IgnoreLists.StyleDependentPairsToIgnore.Fold(Seq<string>(), (words, pair) => GetExtraClause(matchedWords, pair.Item1, pair.Item2).Match(words.Add, () => words));

        /// <summary>
        /// Produces nothing unless the pair's second word is among the matched words; otherwise the
        /// answer comes from ExtraClause.
        /// </summary>
        private Option<string> GetExtraClause(IEnumerable<string> matchedWords, string first, string second) =>
            !matchedWords.Contains(second) ? LanguageExt.Prelude.None : ExtraClause(first, second);

        /// <summary>
        /// Reads column 1 of the style find/replace data and yields second only when that column is
        /// available and contains both words.
        /// </summary>
        private Option<string> ExtraClause(string first, string second) =>
            StyleData
                .FindReplace
                .GetValuesForColumn(1)
                .Match(
                    r => r.Contains(first) && r.Contains(second) ? second : null,
                    null as string);

        /// <summary>
        /// A match is ignored when AnyStartWith or AnyEndWith on IsIzWordsToIgnore reports it, when
        /// it is on either word list, or when it is longer than four characters and ends in "nics".
        /// Example: "abcnics" is ignored by the last rule, while "nics" itself is not caught by it.
        /// </summary>
        public static bool IgnoreReverseMatch(string match, Seq<string> wordsWeCantCheck)
        {
            var ignoreMatch = false;

            if (IgnoreLists.IsIzWordsToIgnore.AnyStartWith(match)
                || IgnoreLists.IsIzWordsToIgnore.AnyEndWith(match)
                || wordsWeCantCheck.Contains(match)
                || IgnoreLists.SpellingVariationsToIgnore.Contains(match))
            {
                ignoreMatch = true;
            }
            else if (match.Length > 4)
            {
                if (match.Substring(match.Length - 4, 4) == "nics")
                {
                    ignoreMatch = true;
                }
            }

            return ignoreMatch;
        }

        /// <summary>
        /// Appends the upper-cased excluded terms straight onto the list, turns every '¬' in the
        /// combined text into ';' and adds a closing ';'. The list must already end with ';' to
        /// keep its last word apart, so "A;B;" with "c¬d" gives "A;B;C;D;". Null or empty terms
        /// return the list unchanged.
        /// </summary>
        public static string AddExcludedTerms(string strWordsWeCantCheck, string excludedTerms)
        {
            if (!string.IsNullOrEmpty(excludedTerms))
            {
                strWordsWeCantCheck += excludedTerms.ToUpper();
                strWordsWeCantCheck = strWordsWeCantCheck.Replace('¬', ';') + ";";
            }

            return strWordsWeCantCheck;
        }

        /// <param name="foundType">Word found type.</param>
        /// <param name="part">Bit of text found type (what bit of foundType)</param>
        /// <param name="text">text</param>
        /// <returns></returns>
        private string GetItalicStartTag(int foundType, int part, string text)
        {
            // Returns a fixed pattern fragment for a found type and part. Part 0 follows a pair's
            // first form in the second scan pattern, and parts 1 and 2 follow the two endings when
            // the final pattern is built. text affects only types 8, 12 and 13, and types without
            // a case here, such as 0 for style rows, get an empty string.
            string result = string.Empty;
            switch (foundType)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    if (part == 0)
                    {
                        result = "<i>";
                    }
                    else
                    {
                        result = "<i>";
                    }

                    break;
                case 5:
                case 6:
                    if (part == 0)
                    {
                        result = "";
                    }
                    else
                    {
                        result = "";
                    }

                    break;
                case 7:
                    if (part == 1)
                    {
                        result = "";
                    }
                    else if (part == 2)
                    {
                        result = "<i>I";
                    }

                    break;
                case 8:
                    if (part == 0)
                    {
                        result = "";
                    }
                    else if (text == string.Empty)
                    {
                        result = "]</";
                    }
                    else
                    {
                        result = "]?</";
                    }

                    break;
                case 9:
                    if (part == 0)
                    {
                        result = "<i>a";
                    }
                    else
                    {
                        result = "A<";
                    }

                    break;
                case 10:
                    result = "<i>min";
                    break;
                case 11:
                    if (part == 0)
                    {
                        result = "<i>altho";
                    }
                    else if (part == 2)
                    {
                        result = "<i>althou";
                    }
                    else if (part == 1)
                    {
                        result = "<i>thus";
                    }

                    break;
                case 12:
                    if (part == 0)
                    {
                        result = "<i>choos";
                    }
                    else
                    {
                        switch (text)
                        {
                            case "":
                                result = "<i>chose";
                                break;
                            case "thousand":
                                result = "<i>" + "thous";
                                break;
                            case "commerce":
                                result = "<i>";
                                break;
                            default:
                                result = "<i>chose";
                                break;
                        }
                    }

                    break;
                case 13:
                    if (part == 0)
                    {
                        result = "cantbereverse<i>";
                    }
                    else
                    {
                        if (text == "thesis" || text == "thesis<")
                        {
                            result = "<i>";
                        }
                        else
                        {
                            result = "cantbereverse<i>";
                        }
                    }

                    break;
                case 14:
                    result = "<i>";
                    break;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Builds the replacement for oldWord by swapping the stored root words in upper case,
        /// applies type-specific ending rules and passes oldWord with the upper-case result to
        /// MatchCapitalization. If either root word is missing, an empty string is returned.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            var result = string.Empty;
            var oldWordUpper = oldWord.ToUpper();
            var rootWordUpper = textResult.RootWord?.ToUpper();
            var reverseRootWordUpper = textResult.ReverseRootWord?.ToUpper();
            if(string.IsNullOrEmpty(rootWordUpper) || string.IsNullOrEmpty(reverseRootWordUpper))
            {
                return result;
            }

            // replace the word found with the revvered version
            if (locationType.IsMain)
            {
                // A main location turns the root into the reverse form and any other location does
                // the opposite, with string.Replace swapping every occurrence. Example: "KAAS"
                // with root "KAA" and reverse "KAS" gives "KASS" at a main location.
                result = oldWordUpper.Replace(rootWordUpper, reverseRootWordUpper);
            }
            else
            {
                result = oldWordUpper.Replace(reverseRootWordUpper, rootWordUpper);
            }

            // For type 11 results longer than three characters, only the first ending rule that
            // fits applies, turning an "ALLY" ending into "AL" or a "COTH" ending into "COUGH",
            // among others.
            if (textResult.ClassificationOfType == 11)
            {
                if (result.Length > 3)
                {
                    if (result.EndsWith("EDS"))
                    {
                        result = result.Remove(result.Length - 1) + "ED";
                    }
                    else if (result.EndsWith("ALLY"))
                    {
                        result = result.Remove(result.Length - 4) + "AL";
                    }
                    else if (result.EndsWith("COTH"))
                    {
                        result = result.Remove(result.Length - 4) + "COUGH";
                    }

                    if (result.IndexOf("AGAIN") > -1)
                    {
                        result = result.Replace("AGGAIN", "AGAIN");
                    }
                }
            }
            else if (textResult.ClassificationOfType == 12)
            {
                // For type 12, when the result starts with "COMMERCE", the listed old words map to
                // fixed results and any other old word keeps the swapped result.
                if (result.IndexOf("COMMERCE") == 0 || result.IndexOf("chosen") == 0)
                {
                    switch (oldWordUpper)
                    {
                        case "COMMERCE":
                            result = "COMMERCE";
                            break;
                        case "COMMERCEC":
                            result = "COMMERCE";
                            break;
                        case "COMMERCER":
                            result = "COMMERCE";
                            break;
                        case "CHOOS":
                            result = "CHOS";
                            break;
                        case "CHOOSY":
                            result = "CHOSY";
                            break;
                        case "CHOOSED":
                            result = "CHOS";
                            break;
                    }
                }
            }

            return MatchCapitalization(oldWord, result);
        }


        /// <summary>
        /// Gets the text to display in the option button.
        /// </summary>
        /// <param name="locationType">The location type.</param>
        /// <param name="oldWord">The word that issue currently relates to.</param>
        /// <param name="fixWord">The word or suggestion that the current issue relates can be replaced with.</param>
        /// <returns>The text to display in the option button.</returns>
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {           
            // The option button shows fixWord exactly as given.
            return fixWord;
        }

        /// <summary>
        /// Gets the instruction string.
        /// </summary>
        /// <param name="locationType">Type of the location.</param>
        /// <param name="locationIndex">Index of the location.</param>
        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            // No instruction text is shown for this check.
            return string.Empty;
        }


        /// <summary>
        /// Gets the location summary string.
        /// </summary>
        /// <param name="textResult">The text that is being checked.</param>
        public override string GetResultSummaryString(Issue textResult)
        {
            // A count of 0 or 1 uses "place", and only counts above 1 use "places". When the
            // reverse form was found and the result is not bespoke, the summary names both forms
            // with their counts; otherwise it names only the main form and its count.
            var result = string.Empty;
            var onePlural = textResult.MainLocationsCount > 1 ? " places" : " place";
            var twoPlural = textResult.ReverseLocationsCount > 1 ? " places" : " place";

            if (textResult.ReverseLocationsCount > 0 && !textResult.Bespoke)
            {
                result = $"A found with \"{textResult.MainTextFound}\" & {textResult.ReverseTextFound}, please check them individually in the Checker below. " +
                    $"There are {textResult.MainTextFound} {textResult.MainLocationsCount}{onePlural} and {textResult.ReverseTextFound} {textResult.ReverseLocationsCount}{twoPlural}.";
            }
            else
            {
                result = $"A found with \"{textResult.MainTextFound}\" in it, which may not be consistent with the remainder of the text. {textResult.MainLocationsCount}{onePlural}.";
            }            


            return result;
        }


        /// <summary>
        /// Wraps an old result as a Issue.
        /// </summary>
        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            // Bespoke comes from count column 3 of the stored row and is set before the base
            // wrapper runs. The found type and both root words come from count column 2 and string
            // columns 2 and 3, and are assigned after the base call and GetMostLowercaseVersion,
            // so these are the values left on the result.
            newResult.Bespoke = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 3) > 0;
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);
            GetMostLowercaseVersion(newResult, true);

            newResult.ClassificationOfType = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2);
            newResult.RootWord = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 2);
            newResult.ReverseRootWord = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);

            // Upper-case copies of the two root words are derived last, from the values just
            // assigned.
            newResult.MainTextFoundUCase = CaseConverters.ToUpper(newResult.RootWord);
            newResult.ReverseTextFoundUCase = CaseConverters.ToUpper(newResult.ReverseRootWord);

            return newResult;
        }

        #endregion
    }
}
