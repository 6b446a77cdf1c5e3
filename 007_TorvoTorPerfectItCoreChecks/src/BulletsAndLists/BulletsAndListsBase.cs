/*
 * Groups the paragraphs of one list type into separate lists and, for each list, works out an
 * expected bullet format or first-word capitalisation, then marks the paragraphs that depart from
 * it. GetInitialList drives the work: it measures each paragraph, splits the lists by indent stop,
 * character type, bold bullet and table cell, and picks each list's expected value from
 * StyleData.Settings or from DetermineMostCommonBulletFormat. It writes its per-paragraph results
 * into the two arrays it hands back by ref. IsItInCapList and GetFirstWordCodeForNumberedList
 * classify first words for the capitalisation path, and every paragraph array passed in is indexed
 * by the same paragraph number, starting at 1.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Resources;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
using StringExtensions = TorvoTor.PerfectIt.Core.Helpers.StringExtensions;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    /// <summary>
    /// Shared list-analysis logic for the bullet and list checks. The four result-string overrides
    /// at the end throw NotImplementedException, so only the analysis methods give results when
    /// called on this type.
    /// </summary>
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Preserved because we never know when it will be used again")]
    [SuppressMessage("ReSharper", "RedundantAssignment", Justification = "Would make the code less readable")]
    public class BulletsAndListsBase : PerfectItTest
    {
        /// <summary>
        /// Hands the check type to PerfectItTest unchanged. The class keeps no fields of its own,
        /// so all working state lives in locals and in the arrays passed to each call.
        /// </summary>
        public BulletsAndListsBase(CheckType checkType) : base(checkType)
        {
        }

        #region Get Initial List
        /// <summary>
        /// Works in four passes over the paragraph arrays: measure each paragraph of intGroupType,
        /// split those paragraphs into lists, choose each list's expected value, then compare every
        /// paragraph with its list. Results leave only through the ref parameters, which are
        /// replaced with new arrays, so anything passed in is discarded; the return value is always
        /// string.Empty. In arrInt the row is the paragraph number, and the columns hold the list
        /// number (0 when detached), the found code, the expected code, the list's first deviating
        /// code and any value taken from settings.
        /// </summary>
        public string GetInitialList(ISpellingService spellingService, ref string[,] arrString, ref int[,] arrInt, int[] ArrExpected, CheckId FunctionChooser, int intGroupType,
                                               string strThingsInCaps, string[] arrDocumentText, int[] arrLngParaStops, int[] arrLngParaTableCell, bool[] arrBlnBoldBullet,
                                               int[] arrParaPunctuationCode, int[] arrLngTypeOfCharacter, string[] arrStrFirstWords)
        {
            // Read once. When false, no settings row is searched and every list's expected value
            // comes from DetermineMostCommonBulletFormat instead.
            var blnBespoke = StyleData.BespokeExists;
            // Column numbers in arrBulletInfo: 7 holds a list's expected bullet and punctuation
            // code, used by checks 44 and 45, and 8 holds its expected capitalisation code, used
            // by checks 46 and 47.
            var intParaPrefixStyle = 7;
            var intCapFormat = 8;

            PunctuationSigns punctuationSigns = new PunctuationSigns();
            punctuationSigns.PunctuationSymbols(false);
            // because we know that the settings for punctuation are probably going to be updated just prior to testing, we need to refresh the
            // list and create new regex strings for matching
            punctuationSigns.PresentPunctuationNames();

            // Are there tabs and spaces before/after the bullet
            int intListSize = ArrExpected.GetUpperBound(0) - 1;
            // intListSize is two less than ArrExpected's length. For 12 entries the upper bound is
            // 11, so paragraphs 1 to 10 are measured and these arrays get 11 slots, with slot 0
            // never filled.
            GlobalVars.ListSize[] arrLngListSize                           = new GlobalVars.ListSize[intListSize + 1];

            // Stays at the enum default for paragraphs of other types, and for every paragraph
            // unless the check is 46 or 47, since only those checks fill it below.
            GlobalVars.WordCapitalization[] arrLngNumberCap                = new GlobalVars.WordCapitalization[intListSize + 1];

            UpdateProgress(0, intListSize, 100, 0);

            //Calculate space and tabs around lists and the capitalization of numbers list
            for (int intParaMapIndex = 1; intParaMapIndex <= intListSize; intParaMapIndex++)
            {
                UpdateProgress(1, 0, 0, 0);

                // Only paragraphs of the requested list type are measured; all others keep default
                // entries in both arrays.
                if (ArrExpected[intParaMapIndex] == intGroupType)
                {
                    if (!string.IsNullOrEmpty(arrDocumentText[intParaMapIndex]))
                    {
                        // An empty or null text gets size 0 instead of being handed to
                        // TextAdjuster.GetListSize.
                        arrLngListSize[intParaMapIndex] = TextAdjuster.GetListSize(arrDocumentText[intParaMapIndex]);
                    }
                    else
                    {
                        arrLngListSize[intParaMapIndex] = 0;
                    }

                    // Only checks 46 and 47 need first-word capitalisation codes. The single |
                    // evaluates both sides, which changes nothing here because neither comparison
                    // has side effects.
                    if ((int)FunctionChooser == 46 | (int)FunctionChooser == 47)
                    {
                        // First words that IsItAName accepts, and paragraphs whose opening words
                        // appear in strThingsInCaps, get NotApplicable, so their fixed
                        // capitalisation is not judged against the rest of the list.
                        if (arrStrFirstWords[intParaMapIndex].IsItAName(spellingService, InputText) == false)
                        {
                            if ((IsItInCapList(arrDocumentText[intParaMapIndex], strThingsInCaps) == false))
                            {
                                arrLngNumberCap[intParaMapIndex] = GetFirstWordCodeForNumberedList(arrStrFirstWords[intParaMapIndex]);
                            }
                            else
                            {
                                arrLngNumberCap[intParaMapIndex] = GlobalVars.WordCapitalization.NotApplicable;
                            }
                        }
                        else
                        {
                            arrLngNumberCap[intParaMapIndex] = GlobalVars.WordCapitalization.NotApplicable;
                        }
                    }
                }
            }

            // First grouping pass: it only counts lists so the per-list arrays below can be sized.
            // The state variables hold the values of the paragraph that opened the current list.
            bool blnDisplay = false;
            int lngStop = 0;
            int lngGroupTest = 0;
            bool blnBold = false;
            int lngCell = 0;
            int lngGroupSize = 0;

            // Covers every paragraph up to ArrExpected's upper bound, one further than the second
            // grouping pass, so with identical split tests this count is never below the number of
            // lists that pass finds.
            for (int intParaMapIndex = 1; intParaMapIndex <= ArrExpected.GetUpperBound(0); intParaMapIndex++)
            {
                if (ArrExpected[intParaMapIndex] == intGroupType)
                {
                    bool blnDifferent = false;

                    if (blnDisplay == false)
                    {
                        blnDifferent = true;
                    }
                    else if ((arrLngParaStops[intParaMapIndex] - lngStop > 3)
                        || (arrLngParaStops[intParaMapIndex] - lngStop < -3))
                    {
                        blnDifferent = true;
                    }
                    else if (arrLngTypeOfCharacter[intParaMapIndex] != lngGroupTest)
                    {
                        blnDifferent = true;
                    }
                    else if (arrBlnBoldBullet[intParaMapIndex] != blnBold)
                    {
                        blnDifferent = true;
                    }
                    else if (arrLngParaTableCell[intParaMapIndex] != lngCell)
                    {
                        blnDifferent = true;
                    }

                    // The tracked values are taken only when a list opens, so each later paragraph
                    // is compared with the list's first paragraph, not its neighbour. Stops of 10,
                    // 12, 14 therefore split at 14, even though each step is only 2.
                    if (blnDifferent)
                    {
                        blnDisplay = true;
                        lngStop = arrLngParaStops[intParaMapIndex];
                        lngGroupTest = arrLngTypeOfCharacter[intParaMapIndex];
                        lngCell = arrLngParaTableCell[intParaMapIndex];              //Can differentiate based on different values of table cells
                        blnBold = arrBlnBoldBullet[intParaMapIndex];
                        lngGroupSize += 1;
                    }

                }
                else
                {
                    // Blank paragraphs leave the current list open; any other paragraph of a
                    // different type closes it, so the next list paragraph always opens a new
                    // list.
                    if (ParagraphTypes.IsBlank(ArrExpected[intParaMapIndex]) == false)
                    {
                        if (blnDisplay == true)
                        {
                            blnDisplay = false;
                        }
                    }
                }
            }

            // Rows are lists numbered from 1; row 0 stays zero. Columns as the code uses them: 1
            // first paragraph, 2 last paragraph, 3 and 4 the previous-non-blank flag and index at
            // the list's start, 5 set to 1 when the counted format is rejected, 6 the list's
            // spacing category, 7 and 8 the expected codes.
            int[,] arrBulletInfo = new int[lngGroupSize + 1, 9];                    //Store start, end, bullet type for each group
            // Per-list switch for the bullet-format pass: only lists set to true have their
            // paragraphs compared there; paragraphs of the rest are marked kPreceedingRemoveList.
            bool[] arrBlnCreateSettingsForThisList = new bool[lngGroupSize + 1];
            // Value read from StyleData.Settings for each list, 0 when none matched. It is copied
            // into column 4 of every paragraph row and decides which rows the final cleanup may
            // clear.
            int[] arrLngFromSettings = new int[lngGroupSize + 1];
            // Prefix and suffix come from columns 2 and 6 of the matched settings row and stay
            // null when that row gives none.
            string[] arrStrPrefixFromSettings = new string[lngGroupSize + 1];
            string[] arrStrSuffixFromSettings = new string[lngGroupSize + 1];

            //Calculate number of groups and start points for each group, store first group start
            int lngGroupCount = 0;
            // Reset because the counting pass left the last list's character type here; the second
            // pass must start from 0 like the first.
            lngGroupTest = 0;

            bool blnKeepTrackOfPara = false;                                //Group of bullets ends if there is a blank non-bullet paragraph

            blnDisplay = false;
            int lngMinimiumSpacingBetweenIndents = 3;                       //value of indent that is acceptable to be deemed as not different

            int[,] arrPrevNotBlank = GatherMethods.intPreviousNonBlank(ArrExpected, intListSize);     //arrBlanks(para index, 0=flag for previous non blank, 1=para index,2=type of para)

            //Part Two: Looking for the numbers of Lists, and the paragraph ranges for each list
            for (int intParaMapIndex = 1; intParaMapIndex <= intListSize; intParaMapIndex++)
            {
                // Second pass with the same split tests and tolerance of 3 as the counting pass.
                // The tests must stay identical: if this pass split more often, arrBulletInfo and
                // the per-list arrays would be indexed past their end.
                if (ArrExpected[intParaMapIndex] == intGroupType)
                {
                    blnDisplay = false;

                    //Find which group this para is part of to work out the level of the list
                    if (blnKeepTrackOfPara == false)
                    {
                        blnDisplay = true;
                    }
                    else if ((arrLngParaStops[intParaMapIndex] - lngStop > lngMinimiumSpacingBetweenIndents)
                            || (arrLngParaStops[intParaMapIndex] - lngStop < -lngMinimiumSpacingBetweenIndents))
                    {
                        blnDisplay = true;
                    }
                    else if (arrLngTypeOfCharacter[intParaMapIndex] != lngGroupTest)
                    {
                        blnDisplay = true;
                    }
                    else if (arrBlnBoldBullet[intParaMapIndex] != blnBold)
                    {
                        blnDisplay = true;
                    }
                    else if (arrLngParaTableCell[intParaMapIndex] != lngCell)
                    {
                        blnDisplay = true;
                    }
                    else if (intParaMapIndex == intListSize)                                     //If the ParaMap Index is equal to the size of the array, then the current list is over
                    {
                        arrBulletInfo[lngGroupCount, 2] = intParaMapIndex;
                    }

                    // Opening a list records its first paragraph and the previous-non-blank
                    // details for that paragraph, and resets the values the following paragraphs
                    // are compared with.
                    if (blnDisplay == true)
                    {
                        blnKeepTrackOfPara = true;
                        lngStop = arrLngParaStops[intParaMapIndex];
                        lngGroupTest = arrLngTypeOfCharacter[intParaMapIndex];
                        blnBold = arrBlnBoldBullet[intParaMapIndex];
                        lngCell = arrLngParaTableCell[intParaMapIndex];              //Can differentiate based on different values of table cells

                        lngGroupCount += 1;
                        arrBulletInfo[lngGroupCount, 1] = intParaMapIndex;
                        arrBulletInfo[lngGroupCount, 3] = arrPrevNotBlank[intParaMapIndex, 0];
                        arrBulletInfo[lngGroupCount, 4] = arrPrevNotBlank[intParaMapIndex, 1];
                    }

                    //To work out the PreceedsTable counts, we have to have a value otherwise we set the arrBulletInfo() as 1 - blankline, which will cause a test error further down

                    if (arrLngListSize[intParaMapIndex] == GlobalVars.ListSize.Preceeds_and_Tabbed_Bullet)
                    {
                        arrBulletInfo[lngGroupCount, 6] = (int)GlobalVars.ListSize.Preceeds_and_Tabbed_Bullet;
                    }
                    else if (arrBulletInfo[lngGroupCount, 6] != (int)GlobalVars.ListSize.Preceeds_and_Tabbed_Bullet)
                    {
                        if (arrLngListSize[intParaMapIndex] == GlobalVars.ListSize.Preceeds_Table_Bullet)
                        {
                            arrBulletInfo[lngGroupCount, 6] = (int)GlobalVars.ListSize.Preceeds_Table_Bullet;
                        }
                        else if (arrBulletInfo[lngGroupCount, 6] != (int)GlobalVars.ListSize.Preceeds_Table_Bullet)
                        {
                            arrBulletInfo[lngGroupCount, 6] = 1;
                        }
                    }

                }
                else
                {
                    // A different non-blank paragraph closes the list at the previous non-blank
                    // paragraph, so trailing blanks are left out. For list paragraphs 5 and 6,
                    // blank 7 and text 8, the end is arrPrevNotBlank[8, 1], the last non-blank
                    // paragraph before 8.
                    if (ParagraphTypes.IsBlank(ArrExpected[intParaMapIndex]) == false)
                    {
                        if (blnKeepTrackOfPara == true)
                        {
                            arrBulletInfo[lngGroupCount, 2] = arrPrevNotBlank[intParaMapIndex, 1];
                            blnKeepTrackOfPara = false;
                        }
                    }
                }

                // When two lists touch with no other paragraph between them, the earlier one was
                // never closed; its end is filled from the previous non-blank paragraph once the
                // next list has opened. The zero test stops later paragraphs from overwriting it.
                if (blnKeepTrackOfPara == true)
                {
                    if ((lngGroupCount > 1))
                    {
                        if (arrBulletInfo[lngGroupCount - 1, 2] == 0)
                        {
                            arrBulletInfo[lngGroupCount - 1, 2] = arrPrevNotBlank[intParaMapIndex, 1];
                        }
                    }
                }

            }
            //Part Three: Look at the first Bullet in each group, to determine the most common form of bullet
            //This could be done by splitting up the groups - i.e. if particular groups have an unusual format of capitalisation
            //they could be tested differently.

            var arrBulletType = new int[intListSize + 1, 8];       //1= Specific Bullet type for paragraph, 2=Original specific Bullet Type for bullets
            // Rows are paragraphs. Columns of arrBulletGroup as this method fills them: 0
            // paragraph text, 1 kInconsistentListFormat when the paragraph is reported, 2
            // kPreceedingRemoveList when it is dropped, 3 and 7 prefix and suffix from settings, 4
            // the first word.
            var arrBulletGroup = new string[intListSize + 1, 8];          //00=Document text  -  03=Preceeds Int Table - 04=First Word Prefix

            // Reused for every list and set again at the start of each list's settings lookup.
            bool blnNoSettings = false;
            // Span scanned by the comparison passes: from the first paragraph of list 1 to the
            // last paragraph of the highest-numbered list.
            int thisPara1 = 0;
            int thisPara2 = 0;

            // Starts at row 0, whose start and end stay 0; no paragraph number scanned later falls
            // inside that row's range.
            for (int groupCount = 0; groupCount <= arrBulletInfo.GetUpperBound(0); groupCount++)
            {
                if ((int)FunctionChooser == 44 || (int)FunctionChooser == 45)
                {
                    blnNoSettings = false;

                    // With no bespoke style there is nothing to look up, so the counted format is
                    // used.
                    if (!blnBespoke)
                    {
                        blnNoSettings = true;
                    }
                    else
                    {
                        int lngSettingsMatch = 0;
                        int intKeepCount = 0;

                        // Takes the first settings row whose column 0 contains the constant for
                        // this list's spacing category; rows with an empty column 0 are skipped.
                        // Column 1 of that row is the expected code.
                        for (int isettings = 0; isettings <= StyleData.Settings.GetUpperBound(0); isettings++)
                        {
                            if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(isettings, 0)))
                            {
                                if (arrBulletInfo[groupCount, 6] == 1)   //should be if PrecedesTable is False
                                {
                                    if (StyleData.Settings.ElementAtOrDefault(isettings, 0).IndexOf(Core.Resources.Constants.kLongPreceedingNoTab) > -1)
                                    {
                                        // Convert.ToInt32 gives 0 for null and throws
                                        // FormatException for text that is not a number; a value
                                        // of 0 is treated below exactly like no matching row.
                                        lngSettingsMatch = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(isettings, 1));                      //create
                                        intKeepCount = isettings;
                                        break;
                                    }
                                }
                                else if (arrBulletInfo[groupCount, 6] == 2)                                                                  //should be if PrecedesTable is true
                                {
                                    if (StyleData.Settings.ElementAtOrDefault(isettings, 0).IndexOf(Core.Resources.Constants.kLongPreceedingWithTab) > -1)
                                    {
                                        lngSettingsMatch = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(isettings, 1));                      //create
                                        intKeepCount = isettings;
                                        break;
                                    }
                                }
                                else
                                {
                                    // Categories other than 1 and 2 find a row only when the list
                                    // is Preceeds_and_Tabbed_Bullet; any other value finds none
                                    // and falls back to counting.
                                    if (arrBulletInfo[groupCount, 6] == (int)GlobalVars.ListSize.Preceeds_and_Tabbed_Bullet)
                                    {
                                        if (StyleData.Settings.ElementAtOrDefault(isettings, 0).IndexOf(Core.Resources.Constants.kLongPreceedingWithManualTab) > -1)
                                        {
                                            lngSettingsMatch = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(isettings, 1));                     //create
                                            intKeepCount = isettings;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // A settings match enables comparison for the list whatever code it names,
                        // unlike the counted fallback below, which is range-checked.
                        if (lngSettingsMatch != 0)
                        {
                            arrBulletInfo[groupCount, intParaPrefixStyle] = lngSettingsMatch;
                            arrBlnCreateSettingsForThisList[groupCount] = true;
                            arrLngFromSettings[groupCount] = lngSettingsMatch;

                            if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(intKeepCount, 2)))
                            {
                                arrStrPrefixFromSettings[groupCount] = StyleData.Settings.ElementAtOrDefault(intKeepCount, 2);
                            }

                            if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(intKeepCount, 6)))
                            {
                                arrStrSuffixFromSettings[groupCount] = StyleData.Settings.ElementAtOrDefault(intKeepCount, 6);
                            }
                        }
                        else
                        {
                            blnNoSettings = true;
                        }
                    }

                    if (blnNoSettings == true)
                    {
                        // Fallback: the most frequent qualifying punctuation code among the list's
                        // non-blank paragraphs.
                        arrBulletInfo[groupCount, intParaPrefixStyle] = DetermineMostCommonBulletFormat(arrParaPunctuationCode, ArrExpected, arrBulletInfo, groupCount, true);

                        // Only 2, 11 or codes of 7 and above enable comparison. For any other
                        // result the list stays disabled and column 5 is set, so every paragraph
                        // of it is later marked kPreceedingRemoveList.
                        if (arrBulletInfo[groupCount, intParaPrefixStyle] == 11 || arrBulletInfo[groupCount, intParaPrefixStyle] == 2 || arrBulletInfo[groupCount, intParaPrefixStyle] >= 7)
                        {
                            arrBlnCreateSettingsForThisList[groupCount] = true;
                        }
                        else
                        {
                            arrBulletInfo[groupCount, 5] = 1;
                        }
                    }
                }

                // Runs for every check type after each list's lookup; thisPara2 ends as the last
                // list's end because each iteration overwrites it.
                if (groupCount == 1)
                {
                    thisPara1 = arrBulletInfo[groupCount, 1];
                }

                thisPara2 = arrBulletInfo[groupCount, 2];
            }
            //Part Four: Loop through bullets to find the ones that don't match the most frequent bullet form

            bool blnCatchFirstBullet = false;

            //If capitalisation check - which is the function checker i.e. the InstructionChooser
            if ((int)FunctionChooser == 44 || (int)FunctionChooser == 45)
            {
                // Bullet-format comparison for checks 44 and 45. blnCatchFirstBullet persists from
                // paragraph to paragraph and is reset when a list's first paragraph is reached; it
                // records whether a mismatch has already been reported in the current list.
                for (int thisPara = thisPara1; thisPara <= thisPara2; thisPara++)
                {
                    bool blnMatched = false;
                    int tempPrevious = 0;
                    int tempNext = 0;
                    int groupers = 0;

                    // Finds the lowest-numbered list whose start and end enclose this paragraph. A
                    // one-paragraph list (start equal to end) stops the search without a match, so
                    // single-paragraph lists are never compared, and paragraphs outside every list
                    // get no row.
                    for (int previousLoop = 0; previousLoop <= arrBulletInfo.GetUpperBound(0); previousLoop++)
                    {
                        tempPrevious = arrBulletInfo[previousLoop, 1];
                        tempNext = arrBulletInfo[previousLoop, 2];

                        if (thisPara >= tempPrevious & thisPara <= tempNext)
                        {
                            if (tempPrevious == tempNext)
                            {
                                break;
                            }

                            //Tests that the current i is in the range of paramap start and stop, BUT all bullets are identified
                            blnMatched = true;
                            groupers = previousLoop;

                            if (thisPara == tempPrevious)
                            {
                                //Firstpara in a group helps standardise the group
                                blnCatchFirstBullet = false;
                            }

                            break;
                        }
                    }

                    if (blnMatched == true)
                    {
                        if (arrBlnCreateSettingsForThisList[groupers])
                        {

                            //Bullet/Number has to be in range
                            if (arrParaPunctuationCode[thisPara] == 2 || arrParaPunctuationCode[thisPara] >= 7)
                            {
                                //Cannot be "Not a paragraph"
                                if (ParagraphTypes.IsNotBlank(ArrExpected[thisPara]))
                                {
                                    bool blnDifferint = false;

                                    //Bullet/Number does not match the paragraph

                                    if (arrParaPunctuationCode[thisPara] != arrBulletInfo[groupers, intParaPrefixStyle])
                                    {
                                        if (arrBulletInfo[groupers, intParaPrefixStyle] + arrParaPunctuationCode[thisPara] != 18)
                                        {
                                            blnDifferint = true;
                                        }
                                        else if (arrBulletInfo[groupers, intParaPrefixStyle] == 11)
                                        {
                                            blnDifferint = true;
                                        }
                                        else if (arrParaPunctuationCode[thisPara] == 11)
                                        {
                                            blnDifferint = true;
                                        }
                                    }

                                    //clear out prior fixes
                                    arrBulletType[thisPara, 0] = groupers;
                                    // The row is filled before the decision so that later steps
                                    // and the final cleanup can compare the found code in column 1
                                    // with the expected code in column 2.
                                    arrBulletType[thisPara, 1] = arrParaPunctuationCode[thisPara];
                                    arrBulletType[thisPara, 2] = arrBulletInfo[groupers, intParaPrefixStyle];
                                    arrBulletType[thisPara, 4] = arrLngFromSettings[groupers];

                                    arrBulletGroup[thisPara, 0] = arrDocumentText[thisPara];

                                    if (!string.IsNullOrEmpty(arrStrPrefixFromSettings[groupers]))
                                    {
                                        arrBulletGroup[thisPara, 3] = arrStrPrefixFromSettings[groupers];
                                    }

                                    if (!string.IsNullOrEmpty(arrStrSuffixFromSettings[groupers]))
                                    {
                                        arrBulletGroup[thisPara, 7] = arrStrSuffixFromSettings[groupers];
                                    }

                                    // Decides whether a differing paragraph is reported or treated
                                    // as not really part of the list. The answer depends on where
                                    // it sits: before the last non-blank paragraph preceding the
                                    // list's end, at the list's last paragraph, or at that
                                    // preceding non-blank paragraph.
                                    if (blnDifferint == true)
                                    {
                                        bool blnTrueBullet = false;

                                        // Any differing paragraph earlier than that preceding
                                        // non-blank paragraph is reported directly.
                                        if (thisPara < arrPrevNotBlank[tempNext, 1])
                                        {
                                            //False Bullet indents from a preceeding bullet line
                                            blnTrueBullet = true;
                                        }
                                        else if (thisPara == tempNext)
                                        {
                                            // Last paragraph with a code other than 2: reported
                                            // when the list expects 2 or 11. When the list expects
                                            // 5, 7, 8, 9 or 10, it is dropped if a mismatch was
                                            // already reported, and otherwise the list's
                                            // expectation is rewritten below.
                                            if (arrParaPunctuationCode[thisPara] != 2)
                                            {
                                                if (arrBulletInfo[groupers, intParaPrefixStyle] == 2 || arrBulletInfo[groupers, intParaPrefixStyle] == 11)
                                                {
                                                    //Upper letters from a Lowercase group of bullets shouldn't be the end of a group
                                                    blnTrueBullet = true;

                                                }
                                                else if ((arrBulletInfo[groupers, intParaPrefixStyle] == 10 || arrBulletInfo[groupers, intParaPrefixStyle] == 8 || arrBulletInfo[groupers, intParaPrefixStyle] == 5 || arrBulletInfo[groupers, intParaPrefixStyle] == 9 || arrBulletInfo[groupers, intParaPrefixStyle] == 7))
                                                {
                                                    //Last para should be a bullet
                                                    if (blnCatchFirstBullet == true)
                                                    {
                                                        //Already found list, so this doesn't need to be one
                                                        blnTrueBullet = false;
                                                        // Dropping means marking column 2
                                                        // kPreceedingRemoveList and detaching the row by
                                                        // setting its list number to 0, which also keeps it
                                                        // out of the first-deviating-code pass.
                                                        arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                        arrBulletType[thisPara, 0] = 0;
                                                    }
                                                    else
                                                    {
                                                        // Unless the last paragraph is 11 in a list with a
                                                        // settings value, the list's expected code becomes 2
                                                        // and the paragraph is reported. Rows recorded
                                                        // earlier in the list keep the old expected code in
                                                        // column 2; only this row gets the new one.
                                                        if (arrParaPunctuationCode[thisPara] != 11 || arrLngFromSettings[groupers] == 0)
                                                        {
                                                            arrBulletInfo[groupers, intParaPrefixStyle] = 2;
                                                            arrBulletType[thisPara, 2] = arrBulletInfo[groupers, intParaPrefixStyle];
                                                            blnTrueBullet = true;

                                                            // When the last paragraph itself uses 8 or 10,
                                                            // earlier paragraphs of the list using 8 or 10 are
                                                            // dropped. The loop stops before tempNext, so the
                                                            // last paragraph stays reported.
                                                            if (arrParaPunctuationCode[thisPara] == 10 || arrParaPunctuationCode[thisPara] == 8)
                                                            {
                                                                for (int x = tempPrevious; x < tempNext; x++)
                                                                {
                                                                    if (arrParaPunctuationCode[x] == 8)
                                                                    {
                                                                        arrBulletGroup[x, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                                        arrBulletType[x, 0] = 0;
                                                                    }
                                                                    else if (arrParaPunctuationCode[x] == 10)
                                                                    {
                                                                        arrBulletGroup[x, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                                        arrBulletType[x, 0] = 0;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Last paragraph with code 2: dropped unless the
                                                // list expects 11; when it does, the paragraph is
                                                // reported only if a mismatch was already reported
                                                // earlier in the list.
                                                if (arrBulletInfo[groupers, intParaPrefixStyle] != 11)
                                                {
                                                    //Last para doesn't contain a real bullet
                                                    blnTrueBullet = false;
                                                    arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                    arrBulletType[thisPara, 0] = 0;
                                                }
                                                else
                                                {
                                                    if (blnCatchFirstBullet == true)
                                                    {
                                                        blnTrueBullet = true;
                                                    }
                                                    else
                                                    {
                                                        blnTrueBullet = false;
                                                        arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                        arrBulletType[thisPara, 0] = 0;
                                                    }
                                                }
                                            }

                                        }
                                        else if (thisPara == arrPrevNotBlank[tempNext, 1])
                                        {
                                            // At the last non-blank paragraph before the list's
                                            // end, a code other than 8 or 10 is reported. Codes 8
                                            // and 10 are reported only when a mismatch was already
                                            // seen and the list does not expect 7 or 9.
                                            if (arrParaPunctuationCode[thisPara] != 8 && arrParaPunctuationCode[thisPara] != 10)
                                            {
                                                blnTrueBullet = true;
                                            }
                                            else if (arrBulletInfo[groupers, intParaPrefixStyle] != 2)
                                            {
                                                if (blnCatchFirstBullet == false)
                                                {
                                                    blnTrueBullet = false;

                                                    // It is dropped only when it is not also the list's
                                                    // first paragraph and the last paragraph's code is
                                                    // not 11; otherwise it keeps its row without being
                                                    // reported.
                                                    if (thisPara != tempPrevious && arrParaPunctuationCode[tempNext] != 11)
                                                    {
                                                        arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                        arrBulletType[thisPara, 0] = 0;
                                                    }
                                                }
                                                else if (arrBulletInfo[groupers, intParaPrefixStyle] == 9 || arrBulletInfo[groupers, intParaPrefixStyle] == 7)
                                                {
                                                    //Lowercase group i.e. not different
                                                    blnTrueBullet = false;
                                                }
                                                else
                                                {
                                                    blnTrueBullet = true;
                                                }
                                            }
                                            else if (blnCatchFirstBullet == true)
                                            {
                                                blnTrueBullet = true;
                                            }
                                            else
                                            {
                                                blnTrueBullet = false;
                                                arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                arrBulletType[thisPara, 0] = 0;
                                            }
                                        }
                                        else
                                        {
                                            // Any other position is reported.
                                            blnTrueBullet = true;
                                        }

                                        // A reported mismatch sets blnCatchFirstBullet, which
                                        // changes how the list's last two paragraphs are judged.
                                        if (blnTrueBullet == true)
                                        {
                                            blnCatchFirstBullet = true;

                                            arrBulletGroup[thisPara, 1] = Core.Resources.Constants.kInconsistentListFormat;
                                        }
                                        else
                                        {
                                            // Copying the expected code over the found one makes
                                            // the row read as unchanged; the final cleanup then
                                            // clears it if its expected code came from settings.
                                            arrBulletType[thisPara, 1] = arrBulletType[thisPara, 2];
                                        }

                                    }
                                    else if (thisPara == tempNext)
                                    {
                                        //Last para containing bullet, could be False Bullet that didn't match, but really isn't a bullet

                                        if (blnCatchFirstBullet == true)
                                        {
                                            //High capsUpper Bullet i.e. T & P came after lower case a & b

                                            for (int intlastcheck = tempPrevious; intlastcheck < tempNext; intlastcheck++)
                                            {
                                                // A matching last paragraph after a reported
                                                // mismatch is dropped when any earlier paragraph of
                                                // the list has 7, 8, 9 or 10 in column 1. Rows with
                                                // 0 there were never recorded and are skipped.
                                                if (arrBulletType[intlastcheck, 1] != 0)
                                                {

                                                    if (arrBulletType[intlastcheck, 1] == 7)                     //Lowercase bullet w. punctuation
                                                    {
                                                        arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                    }
                                                    else if (arrBulletType[intlastcheck, 1] == 9)                //Lowercase bullet w.o. punctuation
                                                    {
                                                        arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                    }
                                                    else if (arrBulletType[intlastcheck, 1] == 8)                //Upper bullet w. punctuation
                                                    {
                                                        arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                    }
                                                    else if (arrBulletType[intlastcheck, 1] == 10)               //Upper bullet w.o. punctuation
                                                    {
                                                        arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                    }

                                                    if (arrBulletGroup[thisPara, 2] == Core.Resources.Constants.kPreceedingRemoveList)
                                                    {
                                                        //last para isn't a bullet
                                                        arrBulletType[thisPara, 0] = 0;
                                                    }
                                                }

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same code, or a difference only in punctuation such as 8
                                        // against 10: after a reported mismatch, such a paragraph
                                        // in a list expecting 8 or 10 is dropped.
                                        if ((arrBulletInfo[groupers, intParaPrefixStyle] + arrParaPunctuationCode[thisPara]) == 18)
                                        {
                                            //Not correct bullet format, but only punctuation is different. Doesn't begin/finish a Group
                                            if (arrBulletInfo[groupers, intParaPrefixStyle] != 11 && arrParaPunctuationCode[thisPara] != 11)
                                            {

                                                if (blnCatchFirstBullet == true)
                                                {
                                                    //intGroupCount is Count of Lists  - Old one found, so fix this one too
                                                    if (arrBulletInfo[groupers, intParaPrefixStyle] == 8 || arrBulletInfo[groupers, intParaPrefixStyle] == 10)
                                                    {
                                                        //Last para has same bullet type, but different punctuation
                                                        arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                                        arrBulletType[thisPara, 0] = 0;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //Not right bullet e.g. 1 not a,
                                //blocks sections being altered if a PreceedsInTable<>0
                                arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                                arrBulletType[thisPara, 0] = 0;
                            }
                        }
                        else
                        {
                            //No settings for this Bullet list - so ignore
                            arrBulletGroup[thisPara, 2] = Core.Resources.Constants.kPreceedingRemoveList;
                            arrBulletType[thisPara, 0] = 0;
                        }
                    }
                }
            }

            // For each list, finds the found code of the earliest attached paragraph whose code
            // differs from the expected one and copies it into column 3 of every attached row;
            // lists with no such paragraph get 0. Dropped paragraphs have list number 0 and take
            // no part.
            if ((int)FunctionChooser == 44 || (int)FunctionChooser == 45)
            {
                // Rows are list numbers; column 0 marks lists that still have an attached
                // paragraph and column 1 holds the result. Sized from arrBulletInfo so every list
                // number fits.
                int[,] arrGroupFirstType = new int[arrBulletInfo.GetUpperBound(0) + 1, 2];

                for (int gc = 0; gc <= arrBulletType.GetUpperBound(0); gc++)
                {
                    if (arrBulletType[gc, 0] > 0)
                    {
                        arrGroupFirstType[arrBulletType[gc, 0], 0] = 1;        //Determines whether you can grab the first bullet type
                    }
                }

                for (int gc = 0; gc <= arrGroupFirstType.GetUpperBound(0); gc++)
                {
                    if (arrGroupFirstType[gc, 0] > 0)
                    {
                        // Scans paragraphs in document order. Rows whose found code was
                        // overwritten with the expected one no longer differ, so they cannot be
                        // the first deviating paragraph.
                        for (int l = 0; l <= arrBulletType.GetUpperBound(0); l++)
                        {
                            if (gc == arrBulletType[l, 0])
                            {
                                if (arrBulletType[l, 1] != arrBulletType[l, 2])
                                {
                                    lngGroupTest = arrBulletType[l, 1];
                                    arrGroupFirstType[gc, 1] = lngGroupTest;
                                    break;
                                }
                            }
                        }
                    }
                }

                for (int m = 0; m <= arrBulletType.GetUpperBound(0); m++)
                {
                    if (arrBulletType[m, 0] > 0)
                    {
                        int groupIndex = arrBulletType[m, 0];
                        arrBulletType[m, 3] = arrGroupFirstType[groupIndex, 1];
                    }
                }
            }

            // Capitalisation comparison for checks 46 and 47. The flag holds a per-paragraph
            // verdict: true means the differing first word is accepted and its row cleared, false
            // means it is reported.
            bool blnDiffOnGivenTest = false;
            //Alter the checking method for cap bullets
            if ((int)FunctionChooser == 46 || (int)FunctionChooser == 47)
            {
                // Starts at list 1. arrBlnCreateSettingsForThisList is neither set nor read on
                // this path, so no list is switched off by it.
                for (int intLoopIndex = 1; intLoopIndex <= arrBulletInfo.GetUpperBound(0); intLoopIndex++)
                {
                    if (!blnBespoke)
                    {
                        // The enum values are cast to int so the shared counter can be reused; in
                        // capitalisation mode only Lowercase or TitleCase can win on count.
                        arrBulletInfo[intLoopIndex, intCapFormat] = DetermineMostCommonBulletFormat(arrLngNumberCap.Select(i => (int)i).ToArray(), ArrExpected, arrBulletInfo, intLoopIndex, false);
                    }
                    else
                    {
                        int lngSettingsMatch = 0;
                        int intKeepCount = 0;

                        // Same row search as the bullet-format lookup, keyed on the list's spacing
                        // category in column 6.
                        for (int isettings = 0; isettings <= StyleData.Settings.GetUpperBound(0); isettings++)
                        {
                            if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(isettings, 0)))
                            {
                                if (arrBulletInfo[intLoopIndex, 6] == 1)
                                {
                                    if (StyleData.Settings.ElementAtOrDefault(isettings, 0).IndexOf(Core.Resources.Constants.kLongPreceedingNoTab) > -1)
                                    {
                                        lngSettingsMatch = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(isettings, 1));
                                        intKeepCount = isettings;

                                        // Settings store capitalisation as 1 or 2; these become
                                        // the Lowercase and TitleCase enum values. Any other
                                        // number is used as it stands.
                                        if(lngSettingsMatch == 1)
                                        {
                                            lngSettingsMatch = (int)GlobalVars.WordCapitalization.Lowercase;
                                        }
                                        else if (lngSettingsMatch == 2)
                                        {
                                            lngSettingsMatch = (int)GlobalVars.WordCapitalization.TitleCase;
                                        }

                                        break;
                                    }
                                }
                                else if (arrBulletInfo[intLoopIndex, 6] == 2)
                                {
                                    if (StyleData.Settings.ElementAtOrDefault(isettings, 0).IndexOf(Core.Resources.Constants.kLongPreceedingWithTab) > -1)
                                    {
                                        lngSettingsMatch = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(isettings, 1));
                                        intKeepCount = isettings;

                                        if (lngSettingsMatch == 1)
                                        {
                                            lngSettingsMatch = (int)GlobalVars.WordCapitalization.Lowercase;
                                        }
                                        else if (lngSettingsMatch == 2)
                                        {
                                            lngSettingsMatch = (int)GlobalVars.WordCapitalization.TitleCase;
                                        }

                                        break;
                                    }
                                }
                                else if (arrBulletInfo[intLoopIndex, 6] == (int)GlobalVars.ListSize.Preceeds_and_Tabbed_Bullet)
                                {
                                    if (StyleData.Settings.ElementAtOrDefault(isettings, 0).IndexOf(Core.Resources.Constants.kLongPreceedingWithManualTab) > -1)
                                    {
                                        lngSettingsMatch = Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(isettings, 1));
                                        intKeepCount = isettings;

                                        if (lngSettingsMatch == 1)
                                        {
                                            lngSettingsMatch = (int)GlobalVars.WordCapitalization.Lowercase;
                                        }
                                        else if (lngSettingsMatch == 2)
                                        {
                                            lngSettingsMatch = (int)GlobalVars.WordCapitalization.TitleCase;
                                        }

                                        break;
                                    }
                                }
                            }
                        }

                        // A match from settings replaces the counted format for this list and is
                        // copied to every paragraph row below, where it allows the final cleanup.
                        if (lngSettingsMatch != 0)
                        {
                            arrBulletInfo[intLoopIndex, intCapFormat] = lngSettingsMatch;
                            arrLngFromSettings[intLoopIndex] = lngSettingsMatch;

                            if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(intKeepCount, 2)))
                            {
                                arrStrPrefixFromSettings[intLoopIndex] = StyleData.Settings.ElementAtOrDefault(intKeepCount, 2);
                            }

                            if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(intKeepCount, 6)))
                            {
                                arrStrSuffixFromSettings[intLoopIndex] = StyleData.Settings.ElementAtOrDefault(intKeepCount, 6);
                            }
                        }
                        else
                        {
                            arrBulletInfo[intLoopIndex, intCapFormat] = DetermineMostCommonBulletFormat(arrLngNumberCap.Select(i => (int)i).ToArray(), ArrExpected, arrBulletInfo, intLoopIndex, false);
                        }
                    }

                }

                // thisPara1 stays 0 when no list exists, which skips the paragraph loop.
                if (thisPara1 > 0)
                {
                    for (int intParaMapIndex = thisPara1; intParaMapIndex <= thisPara2; intParaMapIndex++)
                    {
                        bool blnMatched = false;
                        int tempPrevious = 0;
                        int tempNext = 0;
                        int groupers = 0;

                        // Same list lookup as the bullet-format pass, including skipping
                        // single-paragraph lists.
                        for (int m = 0; m <= arrBulletInfo.GetUpperBound(0); m++)
                        {
                            tempPrevious = arrBulletInfo[m, 1];
                            tempNext = arrBulletInfo[m, 2];

                            if (intParaMapIndex >= tempPrevious & intParaMapIndex <= tempNext)
                            {
                                if (tempPrevious == tempNext)
                                {
                                    break;
                                }

                                //Tests that the current i is in the range of paramap start and stop
                                blnMatched = true;
                                groupers = m;
                                break;
                            }
                        }

                        // Only paragraphs inside a list, not blank, with a capitalisation code
                        // that is non-zero, not Multiple and above 2 as an int get a row.
                        if (blnMatched && ParagraphTypes.IsNotBlank(ArrExpected[intParaMapIndex]) && arrLngNumberCap[intParaMapIndex] != 0 && arrLngNumberCap[intParaMapIndex] != GlobalVars.WordCapitalization.Multiple && (int)arrLngNumberCap[intParaMapIndex] > 2)
                        {
                            // Columns match the bullet-format pass but hold capitalisation codes
                            // here; the string row also gets the first word in column 4.
                            arrBulletType[intParaMapIndex, 0] = groupers;
                            arrBulletType[intParaMapIndex, 1] = (int)arrLngNumberCap[intParaMapIndex];
                            arrBulletType[intParaMapIndex, 2] = arrBulletInfo[groupers, intCapFormat];
                            arrBulletType[intParaMapIndex, 4] = arrLngFromSettings[groupers];

                            arrBulletGroup[intParaMapIndex, 0] = arrDocumentText[intParaMapIndex];

                            if (!string.IsNullOrEmpty(arrStrPrefixFromSettings[groupers]))
                            {
                                arrBulletGroup[intParaMapIndex, 3] = arrStrPrefixFromSettings[groupers];
                            }

                            if (!string.IsNullOrEmpty(arrStrSuffixFromSettings[groupers]))
                            {
                                arrBulletGroup[intParaMapIndex, 7] = arrStrSuffixFromSettings[groupers];
                            }

                            if (!string.IsNullOrEmpty(arrStrFirstWords[intParaMapIndex]))
                            {
                                arrBulletGroup[intParaMapIndex, 4] = arrStrFirstWords[intParaMapIndex];
                            }

                            // The scan over the rest of the list decides whether this difference
                            // is accepted. An identical first word elsewhere accepts it; the first
                            // paragraph with the same word in different case, or one that also
                            // differs from the expected form, sets the flag back to false and ends
                            // the scan.
                            if ((int)arrLngNumberCap[intParaMapIndex] != arrBulletInfo[groupers, intCapFormat])
                            {
                                //Mixed Caps and No capitalisation used in list
                                blnDiffOnGivenTest = false;

                                string strCompare = arrStrFirstWords[intParaMapIndex];

                                // Example: a list expecting Lowercase with first words Excel, use,
                                // Excel. For the first paragraph, use matches the list and Excel
                                // in the third is identical, so the flag ends true and the
                                // difference is accepted.
                                for (int every = tempPrevious; every <= tempNext; every++)
                                {
                                    if (every != intParaMapIndex)
                                    {
                                        if (strCompare == arrStrFirstWords[every])
                                        {
                                            blnDiffOnGivenTest = true;
                                        }
                                        else if (ParagraphTypes.IsNotBlank(ArrExpected[every]))
                                        {
                                            //stops the things in caps from screwing up the tests
                                            if (strCompare.ToUpper() == arrStrFirstWords[every]?.ToUpper())
                                            {
                                                blnDiffOnGivenTest = false;
                                                break;
                                            }
                                            else if ((int)arrLngNumberCap[every] != arrBulletInfo[groupers, intCapFormat] && arrLngNumberCap[every] != 0 && arrLngNumberCap[every] != GlobalVars.WordCapitalization.Multiple && (int)arrLngNumberCap[every] > 2)
                                            {
                                                blnDiffOnGivenTest = false;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // When nothing accepted the difference, a TitleCase paragraph
                                // whose first two whitespace-separated pieces both begin with a
                                // letter from A to Z (codes 65 to 90) gets a second chance.
                                if (!blnDiffOnGivenTest)
                                {
                                    if (arrLngNumberCap[intParaMapIndex] == GlobalVars.WordCapitalization.TitleCase)
                                    {
                                        string[] arrSplit = arrDocumentText[intParaMapIndex].Split();

                                        if (arrSplit.GetUpperBound(0) > 0)
                                        {
                                            if (!string.IsNullOrEmpty(arrSplit[0]))
                                            {
                                                // Split() with no arguments keeps empty pieces, so
                                                // text starting with whitespace gives an empty first
                                                // piece and skips this test.
                                                int lngTestAscii = Convert.ToInt32(Convert.ToChar(arrSplit[0].Substring(0, 1)));

                                                if (lngTestAscii > 64 & lngTestAscii < 91)
                                                {
                                                    if (!string.IsNullOrEmpty(arrSplit[1]))
                                                    {
                                                        //If this is in full caps, no need to include for this test
                                                        lngTestAscii = Convert.ToInt32(Convert.ToChar(arrSplit[1].Substring(0, 1)));

                                                        if (lngTestAscii > 64 & lngTestAscii < 91)             //Upper letter of three together, i.e. "SNo". So combination
                                                        {
                                                            blnDiffOnGivenTest = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    //This should pick up cross references that have a capital that shouldn't be there (no thanks no), instead of trapping the list as a problem
                                    if (blnDiffOnGivenTest)
                                    {
                                        // The second chance is withdrawn if any other non-blank
                                        // paragraph in the list also differs from the expected
                                        // capitalisation, so only a single differing paragraph can
                                        // be excused this way.
                                        for (int intEvery = tempPrevious; intEvery <= tempNext; intEvery++)
                                        {
                                            if (intEvery != intParaMapIndex)
                                            {
                                                if (ParagraphTypes.IsNotBlank(ArrExpected[intEvery]))
                                                {
                                                    if ((int)arrLngNumberCap[intEvery] != arrBulletInfo[groupers, intCapFormat] && arrLngNumberCap[intEvery] != 0 && arrLngNumberCap[intEvery] != GlobalVars.WordCapitalization.Multiple && (int)arrLngNumberCap[intEvery] > 2)
                                                    {
                                                        blnDiffOnGivenTest = false;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // A reported paragraph keeps its row with the found and
                                    // expected codes alongside the marker.
                                    if (!blnDiffOnGivenTest)
                                    {
                                        arrBulletGroup[intParaMapIndex, 1] = Core.Resources.Constants.kInconsistentListFormat;
                                    }
                                }

                                // An accepted difference loses its codes and text, so the row no
                                // longer records a change; the prefix, first word and suffix in
                                // columns 3, 4 and 7 are left in place.
                                if (blnDiffOnGivenTest)
                                {
                                    //bullet matched, a way of clearing the caches before they are actually fixed in Test Fix
                                    arrBulletType[intParaMapIndex, 0] = 0;
                                    arrBulletType[intParaMapIndex, 1] = 0;
                                    arrBulletType[intParaMapIndex, 2] = 0;
                                    arrBulletType[intParaMapIndex, 4] = 0;

                                    arrBulletGroup[intParaMapIndex, 0] = string.Empty;
                                }
                            }
                        }
                    }
                }

            }

            //This ensures that the cache is clear when no fix is required
            for (int y = 0; y <= arrBulletType.GetUpperBound(0); y++)
            {
                // Only rows whose expected code came from settings (column 4 above 0) are cleared
                // when found equals expected; rows from the counted fallback keep their entries
                // even when they match.
                if (arrBulletType[y, 4] > 0)
                {
                    if (arrBulletType[y, 1] == arrBulletType[y, 2])
                    {
                        arrBulletType[y, 0] = 0;
                        arrBulletType[y, 1] = 0;
                        arrBulletType[y, 2] = 0;
                        arrBulletType[y, 4] = 0;
                        arrBulletGroup[y, 0] = string.Empty;
                    }
                }
            }

            // Both outputs have rows 0 to intListSize, and row 0 is never filled.
            arrInt = arrBulletType;
            arrString = arrBulletGroup;

            return string.Empty;
        }

        #endregion


        #region IsItInCapList

        /// <summary>
        /// Reports whether the paragraph opens with a word or phrase from strAllCappedPhrases,
        /// which is searched as one string with entries separated by kVbstringSpace. A null or
        /// empty argument gives false. The phrase grows word by word from the start, and a match
        /// must be followed by the separator, so an entry that only begins with the text does not
        /// count.
        /// </summary>
        public bool IsItInCapList(string strToCheck, string strAllCappedPhrases)
        {
            bool returnVal = false;

            if (!string.IsNullOrEmpty(strAllCappedPhrases))
            {
                if (!string.IsNullOrEmpty(strToCheck))
                {
                    // Split() with no arguments splits on whitespace, so the first piece is empty
                    // when the text starts with whitespace.
                    string[] tempArray = strToCheck.Split();

                    // Check if the first word in the passed in string is present in the cap list
                    string tempString = Core.Resources.Constants.kVbstringSpace + StringExtensions.CleanStartStringOfAllPunc(tempArray[0]);

                    // Apostrophes are removed from this first probe only; the whole-word tests
                    // below rebuild the word without removing them.
                    tempString = tempString.Replace(Convert.ToString('’'), string.Empty);
                    tempString = tempString.Replace(Convert.ToString(Convert.ToChar(8217)) + "s", string.Empty);

                    // Substring test first: if the cleaned first word occurs nowhere in the list,
                    // the answer is false without looking at further words.
                    if (strAllCappedPhrases.IndexOf(tempString) > -1)
                    {
                        // Check if the first word in the string is itself its own cap phrase
                        tempString = Core.Resources.Constants.kVbstringSpace + StringExtensions.CleanStartStringOfAllPunc(tempArray[0]);

                        // A first word that is followed by the separator in the list is a whole
                        // entry and decides at once.
                        if (strAllCappedPhrases.IndexOf(tempString + Core.Resources.Constants.kVbstringSpace) > -1)
                        {
                            returnVal = true;
                        }
                        else if (tempArray.GetUpperBound(0) > 0)
                        {
                            // Concatenate the first and subsequent words to see if it forms part of the cap list
                            for (int i = 1; i <= tempArray.GetUpperBound(0); i++)
                            {
                                // Each pass appends the next word as it stands. For words A, B, C
                                // the probes are the first word plus B, then plus B and C; only on
                                // the final word is trailing punctuation removed by
                                // CleanEndStringOfAllPunc.
                                tempString = tempString + Core.Resources.Constants.kVbstringSpace + tempArray[i];

                                if (i == tempArray.GetUpperBound(0))
                                {
                                    tempString = StringExtensions.CleanEndStringOfAllPunc(tempString);
                                }

                                // A probe found only as the start of a longer entry does not end
                                // the loop, and the next word is added and tried. A probe absent
                                // from the list sets false, but the loop still runs to the last
                                // word.
                                if (strAllCappedPhrases.IndexOf(tempString) > -1)
                                {
                                    // Since we've matched the phrase, need to know if the phrase is whole (i.e. terminates with a space)...
                                    // ... or if it is only the start of another phrase...
                                    // For example, we would not want "We are pleased to present the 2018 researchers..." to match "researcher" in the cap list.
                                    if (strAllCappedPhrases.IndexOf(tempString + Core.Resources.Constants.kVbstringSpace) > -1)
                                    {
                                        returnVal = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    returnVal = false;
                                }
                            }
                        }
                        else
                        {
                            // A one-word text whose word occurs anywhere in the list counts as
                            // capped here even when the list holds it only as the start of a
                            // longer entry, because this branch makes no separator test.
                            returnVal = true;
                        }
                    }
                }
            }

            return returnVal;
        }
        #endregion


        #region GetFirstWordCodeForNumberedList
        /// <summary>
        /// Classifies the capitalisation of one word. Null, empty or whitespace gives
        /// NotApplicable, and a word that is numeric or starts with a numeric character gives
        /// NotAWord. Otherwise the word is tested as all upper case, all lower case or mixed, with
        /// Multiple whenever no single form fits: NASA gives UpperCase, Report TitleCase and eBay
        /// Multiple.
        /// </summary>
        public GlobalVars.WordCapitalization GetFirstWordCodeForNumberedList(string strFirstWordToTest)
        {
            if (string.IsNullOrEmpty(strFirstWordToTest))
            {
                return GlobalVars.WordCapitalization.NotApplicable;
            }

            // Multiple is the starting value, so a path that sets nothing leaves the word as
            // Multiple.
            GlobalVars.WordCapitalization returnVal = GlobalVars.WordCapitalization.Multiple;

            string tmp = strFirstWordToTest.Trim();

            if (string.IsNullOrEmpty(tmp))
            {
                returnVal = GlobalVars.WordCapitalization.NotApplicable;
            }
            else
            {
                // NotAWord skips all the case tests that follow.
                if (StringExtensions.IsNumeric(tmp))
                {
                    returnVal = GlobalVars.WordCapitalization.NotAWord;
                }
                else if (tmp[0].IsNumeric())
                {
                    returnVal = GlobalVars.WordCapitalization.NotAWord;
                }

                if (returnVal != GlobalVars.WordCapitalization.NotAWord)
                {
                    // A word with no cased letters also passes this test, because ToUpper leaves
                    // it unchanged.
                    if (tmp.ToUpper() == tmp)
                    {
                        returnVal = GlobalVars.WordCapitalization.UpperCase;

                        if (tmp.Length == 1)
                        {
                            // A one-character word equal to kUppercaseTemporaryCapsKeeper is read
                            // as TitleCase; any other single upper-case character stays UpperCase.
                            if (tmp == Core.Resources.Constants.kUppercaseTemporaryCapsKeeper)
                            {
                                returnVal = GlobalVars.WordCapitalization.TitleCase;
                            }
                        }
                        else if (tmp.Length > 1)
                        {
                            // For longer words whose first character is not upper case, four
                            // specific symbol character codes at the start change the result to
                            // Multiple.
                            if (!tmp[0].IsUppercase())
                            {
                                var tempAsInt32 = Convert.ToInt32(Convert.ToChar(tmp.Substring(0, 1)));

                                if (tempAsInt32 == 35 || tempAsInt32 == 36 || tempAsInt32 == 163 || tempAsInt32 == 8364)
                                {
                                    // This is designed to pick up numbers preceded by symbols
                                    returnVal = GlobalVars.WordCapitalization.Multiple;
                                }
                            }
                        }
                    }
                    else if (tmp.ToLower() == tmp)
                    {
                        // A one-character lower-case word stays Lowercase without the symbol or
                        // abbreviation checks.
                        returnVal = GlobalVars.WordCapitalization.Lowercase;

                        if (tmp.Length > 1)
                        {
                            if (!tmp[0].IsLowercase())
                            {
                                var tempAsInt32 = Convert.ToInt32(Convert.ToChar(tmp.Substring(0, 1)));

                                if (tempAsInt32 == 35 || tempAsInt32 == 36 || tempAsInt32 == 163 || tempAsInt32 == 8364)
                                {
                                    // This is designed to pick up numbers preceded by symbols
                                    returnVal = GlobalVars.WordCapitalization.Multiple;
                                }
                            }

                            if (returnVal == GlobalVars.WordCapitalization.Lowercase)
                            {
                                // A trailing kAbbreviationShortPunctuation is dropped, then the
                                // word is looked up in CapTests.AbbreviationWords between two
                                // kVbstringSpace separators; a listed abbreviation gives Multiple.
                                if (tmp.Substring(tmp.Length - 1, 1) == Core.Resources.Constants.kAbbreviationShortPunctuation)
                                {
                                    tmp = tmp.Substring(0, tmp.Length - 1);
                                }

                                if (CapTests.AbbreviationWords.IndexOf(Core.Resources.Constants.kVbstringSpace + tmp + Core.Resources.Constants.kVbstringSpace) > -1)
                                {
                                    returnVal = GlobalVars.WordCapitalization.Multiple;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Mixed case: only the first two characters decide, and a one-character
                        // word compares its single character with itself.
                        string tempString = tmp.Substring(0, 1);

                        string tempString2 = string.Empty;

                        if (tmp.Length > 1)
                        {
                            tempString2 = tmp.Substring(1, 1);
                        }
                        else
                        {
                            tempString2 = tempString;
                        }

                        if (StringExtensions.IsNumeric(tmp))
                        {
                            returnVal = GlobalVars.WordCapitalization.Multiple;
                        }
                        else if (tempString.ToUpper() == tempString)
                        {
                            if (tempString2.ToLower() == tempString2)
                            {
                                returnVal = GlobalVars.WordCapitalization.TitleCase;
                            }
                            else if (tempString2.ToUpper() == tempString2)
                            {
                                returnVal = GlobalVars.WordCapitalization.UpperCase;
                            }
                            else
                            {
                                returnVal = GlobalVars.WordCapitalization.Multiple;
                            }
                        }
                        else if (tempString.ToLower() == tempString)
                        {
                            if (tempString2.ToUpper() != tempString2)
                            {
                                returnVal = GlobalVars.WordCapitalization.UpperCase;
                            }
                            else
                            {
                                returnVal = GlobalVars.WordCapitalization.Multiple;
                            }
                        }
                        else
                        {
                            returnVal = GlobalVars.WordCapitalization.Multiple;
                        }
                    }
                }
            }

            return returnVal;
        }
        #endregion



        #region DetermineMostCommonBulletFormat
        /// <summary>
        /// Returns the most frequent code among the non-blank paragraphs of one list, from its
        /// start to its end row. Only qualifying codes win on count: 2 or 7 and above in
        /// punctuation mode, Lowercase or TitleCase in capitalisation mode. A non-qualifying code
        /// is taken only at the list's last paragraph when nothing has qualified; with neither, the
        /// result is 0.
        /// </summary>
        public int DetermineMostCommonBulletFormat(int[] arrConditionsFromGather, int[] arrOfExpectations, int[,] arrWithBulletInfo, int intGroupNumber, bool blnIsPunctuation)
        {
            int currentType = 0;        //Current type of bullet
            int count = 0;              //Current count of this type
            int conversion = 0;         //Converted value
            int typeCount = 0;          //Count of times conversion used
            // The list's range comes from columns 1 and 2 of the row for intGroupNumber.
            int startPara = arrWithBulletInfo[intGroupNumber, 1];
            int endPara = arrWithBulletInfo[intGroupNumber, 2];

            //Get bullet type of first bullet in group and work out which is most used
            for (int intParaMapIndex = startPara; intParaMapIndex <= endPara; intParaMapIndex++)
            {
                // The counting loop below reads arrConditionsFromGather for every non-blank
                // paragraph up to endPara, so that array must reach at least that far.
                if (ParagraphTypes.IsNotBlank(arrOfExpectations[intParaMapIndex]) && intParaMapIndex <= arrConditionsFromGather.GetUpperBound(0))
                {
                    currentType = arrConditionsFromGather[intParaMapIndex];
                    count = 0;

                    // Counts are recomputed for each paragraph, so a code that appears several
                    // times is counted again each time and ties with itself; the tie rules below
                    // cover that case.
                    for (int intCounterEvery = startPara; intCounterEvery <= endPara; intCounterEvery++)
                    {
                        if (ParagraphTypes.IsNotBlank(arrOfExpectations[intCounterEvery]) && arrConditionsFromGather[intCounterEvery] == currentType)
                        {
                            count += 1;
                        }
                    }

                    // Only a strictly larger count replaces the current choice. In punctuation
                    // mode, codes 3, 3, 8 give 8, because 3 never qualifies and 8 is the only
                    // qualifying code.
                    if (count > typeCount)
                    {
                        //If more than more of this bullet type than other bullet types, change conversion
                        if (blnIsPunctuation)
                        {
                            if (currentType == 2 || currentType >= 7)
                            {
                                conversion = currentType;
                                typeCount = count;
                            }
                            else if (intParaMapIndex == endPara && typeCount == 0)
                            {
                                //End of group so convert to something raw to avoid weird settings not working
                                conversion = currentType;
                                typeCount = count;
                            }
                        }
                        else
                        {                               //CAPS
                            if (currentType == (int)GlobalVars.WordCapitalization.Lowercase || currentType == (int)GlobalVars.WordCapitalization.TitleCase)
                            {
                                conversion = currentType;
                                typeCount = count;
                            }
                            else if (intParaMapIndex == endPara && typeCount == 0)
                            {
                                //End of group so convert to something raw to avoid weird settings not working
                                conversion = currentType;
                                typeCount = count;
                            }
                        }
                    }
                    else if (count == typeCount && count != 0)
                    {
                        //Same number of bullets of Current Type and Conversion Type in group
                        if (blnIsPunctuation)
                        {
                            if (currentType == 11 || currentType == 2 || currentType == 7 || currentType == 9)
                            {
                                if (conversion == 8 || conversion == 10)
                                {
                                    //if both types are present in the same number, choose something that is workable
                                    conversion = currentType;
                                    typeCount = count;
                                }
                                else if (currentType == 2)
                                {
                                    //Best to ALWAYS work on the first bullet type
                                    if (intParaMapIndex != endPara)
                                    {
                                        conversion = currentType;
                                        typeCount = count;
                                    }
                                }
                                else
                                {
                                    //Numbers/ bullet/ normal are all better than nothing
                                    if (conversion == 7 || conversion == 9)
                                    {
                                        if (intParaMapIndex != endPara && currentType == 11)
                                        {
                                            conversion = currentType;
                                            typeCount = count;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return conversion;
        }

        #endregion



        #region Get Strings And Locations

        /// <summary>
        /// Calling any of these four overrides on this type throws NotImplementedException.
        /// </summary>
        [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute", Justification = "Assertion is never null due to al previous tests")]
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            throw new NotImplementedException();
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            throw new NotImplementedException();
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            throw new NotImplementedException();
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            throw new NotImplementedException();
        }

        #endregion

    }
}
