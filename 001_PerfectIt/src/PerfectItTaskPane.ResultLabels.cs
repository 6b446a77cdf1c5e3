/*
 * Turns raw per-location check results into the text the task pane shows, and handles a few pane
 * events that read the same result data. AddNumberOfLocations is a pure function: it takes the
 * main and ALT labels, the per-location count and string tables and the current check, and returns
 * adjusted labels plus the preferred-word texts, so the caller must store all four returned
 * values. The instance methods read the current check's arrays through Model, with
 * Model.PointInFunctionOnScreen picking the row (location) to use. They then push updated view
 * models or selections back to the pane's controls.
 */
using AddinExpress.WD;
using System;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.UI.Winforms.Helpers;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Models;
using static TorvoTor.DataTypes.FailureType;

// ReSharper disable LocalizableElement

namespace PerfectIt
{
    /// <summary>
    /// Class for the PerfectIt settings pane.
    /// </summary>
    public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
    {
        /// <summary>
        /// Add a number of locations identifier into string which already contains start number of locations
        /// And the number of results text, if there is one
        /// </summary>
        /// <param name="currentCheck">Current Test being run</param>
        /// <param name="arrResultsCount">arrResultsCount[x,0] = found number of case 1;  arrResultsCount[x,1] = found number of case 2 ==> (x = location for a Test)</param>
        /// <param name="arrResultsString">arrResultsString[x,0] - Main; arrResultsString[x,0] - Main; arrResultsString[x,2] - sortKey;arrResultsString[x,3] - matchType; arrResultString[x,4] - PreferedWord ==> (x = location for a Test)</param>
        /// <param name="locationNumber">The location number</param>
        /// <param name="isBespoke">Is it a Bespoke Test.</param>
        /// <param name="main">The main string representing the results to display</param>
        /// <param name="alt">The ALT string representing the results to display</param>
        /// <param name="mainPrefWord">The preferred word for the main results</param>
        /// <param name="reversePrefWord">The preferred word for the ALT results</param>
        /// <returns>The main, ALT, main preferred word and reverse preferred word strings</returns>
        private static (string, string,string,string) AddNumberOfLocations(CheckId currentCheck, int[,] arrResultsCount, string[,] arrResultsString, int locationNumber, bool isBespoke, string main, string alt, string mainPrefWord, string reversePrefWord)
        {

            // Cases are chosen by comparing the check id inside when guards rather than by
            // constant patterns, so the first case whose guard matches wins and any later guard
            // for the same id is never reached.
            switch (currentCheck)
            {
                case var _ when currentCheck == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType.Id:
                case var _ when currentCheck == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType.Id:
                {
                    // For a standard test the counts are added only to short labels. The bespoke
                    // branch always labels the ALT text alone, using column 0.
                    if (isBespoke == false)
                    {
                        // Labels of 30 characters or more are left without counts. For example, a
                        // 12-character main label gets " [<found text>]" appended, while a
                        // 40-character one comes back unchanged.
                        if (main.Length < 30)
                        {
                            // The main label takes its count from column 1 and the ALT label from
                            // column 0, so the columns are crossed relative to their order in the
                            // returned tuple.
                            var numResultsPrimaryText = arrResultsCount.ElementAtOrDefault(locationNumber, 1).GenerateFoundText();
                            var numResultsAltText = arrResultsCount.ElementAtOrDefault(locationNumber, 0).GenerateFoundText();
                            main = main + " [" + numResultsPrimaryText + "]";
                            alt = alt + " [" + numResultsAltText + "]";
                        }
                    }
                    else
                    {
                        var numResultsOfThisText = arrResultsCount.ElementAtOrDefault(locationNumber, 0).GenerateFoundText();
                        alt = alt + " [" + numResultsOfThisText + "]";
                    }

                    break;
                }
                    {
                        // Standard tests get the dash description appended to both labels. Bespoke
                        // tests wrap the ALT text with its count and dash type instead.
                        if (!isBespoke)
                        {
                            main = DashHelpers.AppendDashType(main);
                            alt = DashHelpers.AppendDashType(alt);
                        }
                        else
                        {
                            var numResultsOfThisText = arrResultsCount.ElementAtOrDefault(locationNumber, 0).GenerateFoundText();
                            // When GetDashType finds no dash, the literal "no dash" is used, so
                            // the bracketed text always reads "with <something>".
                            var dashType = DashHelpers.GetDashType(alt).IfNone("no dash");
                            alt = "['" + alt + "' " + numResultsOfThisText + " with " + dashType + "]";
                        }

                        break;
                    }

                    {
                        // The flag for this location sits in column 2 of the count table. Value 1
                        // only qualifies when the main text actually holds a U+00A0 character.
                        if (arrResultsCount.ElementAtOrDefault(locationNumber, 2) == 11 // non-breaking space
                            || arrResultsCount.ElementAtOrDefault(locationNumber, 2) == 10  // hard return
                            || (arrResultsCount.ElementAtOrDefault(locationNumber, 2) == 1 && main.Contains('\u00A0')))
                        {
                            // Equal first and last indexes mean the text contains exactly one
                            // non-breaking space, so the singular wording is used; two or more
                            // give the plural.
                            if (main.IndexOf('\u00A0') == main.LastIndexOf('\u00A0'))
                                main = main + " [with non-breaking space]";
                            else
                                main = main + " [with non-breaking spaces]";
                        }

                        break;
                    }
                    {
                        break;
                    }
                case var _ when currentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.NumCharacters.Id:
                case var _ when currentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CompoundWords.Id:
                {
                    // Bespoke tests rewrite the ALT label, while standard tests leave the labels
                    // alone and fill in the preferred-word texts instead.
                    if (isBespoke)
                    {
                        switch (currentCheck)
                        {
                            case var _ when currentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CompoundWords.Id:
                                // Column 3 of the count table selects the compound-word wording: 2
                                // gives hyphens or closed, 1 gives space or closed, and 3 gives
                                // space or hyphen. Any other value keeps the incoming ALT text.
                                if (arrResultsCount.ElementAtOrDefault(locationNumber, 3) == 2)
                                    alt = "With hyphens or closed";
                                else if (arrResultsCount.ElementAtOrDefault(locationNumber, 3) == 1)
                                    alt = "Space or closed";
                                else if (arrResultsCount.ElementAtOrDefault(locationNumber, 3) == 3)
                                    alt = "Space or hyphen";
                                break;
                                alt = "Other punctuation";
                                break;
                                alt = "Other capitalization";
                                break;
                        }

                        // The found-count text from column 0 is appended to whatever ALT label the
                        // inner switch left.
                        alt = alt + " " + arrResultsCount.ElementAtOrDefault(locationNumber, 0).GenerateFoundText();
                    }
                    else
                    {
                        switch (currentCheck)
                        {
                            case var _ when currentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.NumCharacters.Id:
                                // The preferred word is the lowercased style preference followed
                                // by the column 4 string with the "Choose preferred form" prompt
                                // removed. For example, if column 4 is "Choose preferred form X",
                                // only " X" is appended. Preference entry 1 feeds the main word
                                // and entry 2 the reverse word.
                                mainPrefWord = CheckPreferenceTypes.NumberCharactersStylePreferences[1].Value.Value.ToLower() + arrResultsString.ElementAtOrDefault(locationNumber, 4).Replace("Choose preferred form", string.Empty);
                                reversePrefWord = CheckPreferenceTypes.NumberCharactersStylePreferences[2].Value.Value.ToLower() + arrResultsString.ElementAtOrDefault(locationNumber, 4).Replace("Choose preferred form", string.Empty);
                                break;
                            case var _ when currentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CompoundWords.Id:
                                // The column 4 text, a space, the preference name and a plural "s"
                                // are joined first and then lowercased as a whole.
                                mainPrefWord = (arrResultsString.ElementAtOrDefault(locationNumber, 4) + " " + CheckPreferenceTypes.CompoundWordsStylePreferences[1].Value.Value+"s").ToLower();
                                reversePrefWord = (arrResultsString.ElementAtOrDefault(locationNumber, 4) + " " + CheckPreferenceTypes.CompoundWordsStylePreferences[2].Value.Value+"s").ToLower();

                                break;
                                mainPrefWord = ( CheckPreferenceTypes.BulletAndListCapitalsStylePreferences[1].Value.Value).ToLower();
                                reversePrefWord = (CheckPreferenceTypes.BulletAndListCapitalsStylePreferences[2].Value.Value).ToLower();

                                break;
                                mainPrefWord = main.ToLower();
                                reversePrefWord = alt.ToLower();
                                break;
                        }
                    }

                    break;
                }
            }

            // Labels that no case touched come back exactly as they were passed in.
            return (main, alt,mainPrefWord,reversePrefWord);
        }


        /// <summary>
        /// Displays a warning that the search has been truncated.
        /// </summary>
        private void DisplayTruncatedResultsTip()
        {
            // Nothing is changed while all tests are being cycled. Otherwise the current issue's
            // tooltip is rebuilt and pushed to the controls.
            if (!Model.cycleAllTests)
            {
            
                    var tip = issueInfoViewModel.TooltipText;
                    // The tooltip is optional, so keyword stripping runs only when text is
                    // present.
                    tip = tip.Map(text => StyleTipHelpers.RemoveApplicationKeyWords(text, string.Empty));
                    if (Model.GetCurrentCheckDataModel().arrResultsCount != null)
                    {
                        // Both count columns for the location on screen are checked. Reaching 500
                        // in either one means the result list was capped.
                        var count = Model.GetCurrentCheckDataModel().arrResultsCount.ElementAtOrDefault(Model.PointInFunctionOnScreen, 0);
                        var backupCount = Model.GetCurrentCheckDataModel().arrResultsCount.ElementAtOrDefault(Model.PointInFunctionOnScreen, 1);
                        if (count >= 500 || backupCount >= 500)
                        {
                            const string warningMessage = "To see more than 500 matches, please correct and then repeat this test.";
                            // If the tooltip has text, the warning follows after a blank line. If
                            // it is empty, the warning becomes the whole tooltip.
                            tip = tip.Match(s => s + "\n\n" + warningMessage, () => warningMessage);
                        }
                    }

                    // The view model is replaced with a copy carrying the new tooltip, and the
                    // copy is then used to repopulate the detail controls.
                    issueInfoViewModel = issueInfoViewModel.With(TooltipText: tip);
                    CheckDetailsHolder.PopulateControls(issueInfoViewModel);
                    // invalidate the tooltip so that it refreshes
                    Refresh();
                    return;
                }
            
        }


        /// <summary>
        /// Adds the <paramref name="addition"/> to the end of the <paramref name="value"/> with the correct amount of spaces.
        /// </summary>
        /// <param name="value">string to be appended to</param>
        /// <param name="addition">string to append</param>
        /// <returns>resulting string</returns>
        private static string AddToEndOfSentence(string value, string addition)
        {
            // Null or empty input returns the addition unchanged, with no separator.
            if (string.IsNullOrEmpty(value))
            {
                return addition;
            }

            // A period is added only when the text lacks one. For example, "Check done" plus
            // "Next" gives "Check done. Next", while "Check done." gives "Check done. Next".
            string spaceSeparator = value.Last() != '.' ? ". " : " ";
            return value + spaceSeparator + addition;
        }

        /// <summary>
        /// Warnings go to the error form with an empty continuation, so nothing runs after it
        /// closes. Any other failure type shows a plain OK message box with no title or icon.
        /// </summary>
        private void DealWithNeverFindCustomizationMenuFailure(Failure failure)
        {
            if (failure.FailureType == Warning)
            {
                ShowErrorFormAndContinue(failure.Message, true, () => { });
            }
            else
            {
                DialogHelper.ShowBox(this, failure.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// Uses the same routing as the never-find handler: the error form for warnings and a plain
        /// message box for everything else.
        /// </summary>
        private void DealWithAlwaysPreferCustomizationMenuFailure(Failure failure)
        {
            if (failure.FailureType == Warning)
            {
                ShowErrorFormAndContinue(failure.Message, true, () => { });
            }
            else
            {
                DialogHelper.ShowBox(this, failure.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        private void RefreshStylesDropDown(StyleId selectedStyle)
        {
            // The drop-down is rebuilt on the dispatcher, so this can be called from a non-UI
            // thread. It lists application and custom styles with the given style selected,
            // filtered by FilterDonationStyles.
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, () => { TopMenuPanel.DonationStyles.RefreshDropDown(Model.ApplicationStyles, Model.CustomStyles, selectedStyle, FilterDonationStyles); });
        }

        /// <summary>
        /// Called when the Main ListBox on TaskListContainer is clicked
        /// </summary>
        private void ExtraMainListBoxClicked()
        {
            // SelectedIndex is -1 when nothing is selected, which the check below filters out.
            var selectedIndex = TaskListContainer.ExtraMainMatchListbox.SelectedIndex;
            if (selectedIndex >= 0)
            {
                // The stored range is looked up by the location on screen and the clicked list
                // index. A null result skips the selection.
                var range = Model.GetCurrentCheckDataModel().arrExtraMainMatches.ElementAtOrDefault(Model.PointInFunctionOnScreen, selectedIndex);
                if (range != null)
                {
                    SelectRange(range);
                }
            }

            // Buttons are refreshed for the current check even when nothing was selected.
            EnableButtons(Model.CurrentCheck);
        }
    }
}
