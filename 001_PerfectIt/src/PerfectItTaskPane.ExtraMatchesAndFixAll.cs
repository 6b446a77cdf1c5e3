using System;
using System.Collections.Immutable;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using AddinExpress.MSO;
using AddinExpress.WD;
using TorvoTor;
using TorvoTor.Controls;
using TorvoTor.DataTypes;
using TracerAttributes;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.Utilities;
using LanguageExt;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PerfectIt.DataTypes;
using PerfectIt.Sandwich.Plugin.Interfaces;
using Newtonsoft.Json;
using static TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;
using Application = Microsoft.Office.Interop.Word.Application;
using Range = Microsoft.Office.Interop.Word.Range;
using Task = System.Threading.Tasks.Task;
using TorvoTor.Spelling.Hunspell;

namespace PerfectIt
{
    // ReSharper disable once InconsistentNaming
    public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
    {
        public async void ExtraMatchesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Called for any change of the extra-matches checkbox, not only a check. The empty
            // continuation means nothing extra runs after the dispatch.
            await DispatchAndCatchWithContinue(RadioButtonClicked, () => { });
        }

        /// <summary>
        /// Link-click overload; it hands off to the parameterless FixAll through the same dispatch
        /// wrapper used by the other handlers.
        /// </summary>
        public async Task FixAll(object sender, LinkLabelLinkClickedEventArgs e)
        {
            await DispatchAndCatchWithContinue(async () => await FixAll(), () => { });
        }

        // Repeat of JumpToNextCheckToolStripMenuItemClick: the fuller copy in PerfectItTaskPane.MatchListEvents.cs is built; this one stays out.
#if PIT_REPEAT
        /// <summary>
        /// Also called directly from the J shortcut in KeyDownMessage, so it must not depend on
        /// sender or event args.
        /// </summary>
        public async void JumpToNextCheckToolStripMenuItemClick(object sender, EventArgs e)
        {
            await DispatchAndCatchWithContinue(async () => { await JumpToNextCheck(); }, () => { });
        }
#endif

        // Repeat of KeyDownMessage: the fuller copy in PerfectItTaskPane.KeyboardAndDocText.cs is built; this one stays out.
#if PIT_REPEAT
        /// <inheritdoc />
        /// <summary>
        /// Execute the keyboard shortcut
        /// </summary>
        public async System.Threading.Tasks.Task<bool> KeyDownMessage(object sender, AddinExpress.MSO.ADXKeyDownEventArgs e)
        {
            // Returns true for every listed key, even ones that end up doing nothing, such as
            // left/right or arrows at a list boundary. Only unlisted keys reach the default branch
            // and return false.
            var handled = true;

            switch (e.VirtualKey)
            {
                case 9: //tab key

                    var activeField = FindFocusedControl();
                    //Loop through the controls, looking for the next tab step
                    var nextControl = GetNextControl(activeField, true);
                    //If we reach the end, go back to the start
                    if (nextControl == null)
                    {
                        // GetNextControl returned null, meaning the end of the tab order. Wrap to
                        // the start button, but only when it is visible; otherwise focus stays
                        // where it is.
                        if (StartPage.BigStartButton.Visible) nextControl = StartPage.BigStartButton;
                    }
                    else
                    {
                        try
                        {
                            // Skip controls that cannot take focus, and always skip the Preferred
                            // radio button. For example, with the order [hidden label, Preferred,
                            // Fix button], one Tab lands on the Fix button.
                            while (!nextControl.TabStop || !nextControl.Visible || !nextControl.Enabled ||
                                   nextControl == FixContainer.PreferredRadioButton)
                            {
                                nextControl = GetNextControl(nextControl, true);

                                if (nextControl != null) continue; //do this again

                                // The walk ran off the end. This wraps on StartPage.Visible,
                                // whereas the branch above checks the button's own visibility.
                                if (StartPage.Visible) nextControl = StartPage.BigStartButton;

                                break;
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure while walking the controls falls back to the start
                            // button when it is visible. Otherwise nextControl keeps the control
                            // reached before the failure.
                            if (StartPage.BigStartButton.Visible) nextControl = StartPage.BigStartButton;
                        }
                    }

                    nextControl?.Focus();
                    break;

                case 13: //enter key
                case 32: //space key




                    // Enter and space only activate the four known buttons. Any other focused
                    // control is left alone, but the key still counts as handled.
                    var focused = FindFocusedControl();
                    if (focused == TaskListContainer.FixAllButton) TaskListContainer.FixAllButton.PerformClick();
                    else if (focused == ErrorNavigation.buttonBack) ErrorNavigation.buttonBack.PerformClick();
                    else if (focused == ErrorNavigation.buttonNext) ErrorNavigation.buttonNext.PerformClick();
                    else if (focused == StartPage.BigStartButton) StartPage.BigStartButton.PerformClick();

                    break;
                case 37: //left key
                case 39: //right key
                    break;
                case 38: //up key
                case 40: //down key
                    // Only the list picked by NameOfTopListbox moves. The other tuple items are
                    // not used by the arrow handling.
                    var topListBox = NameOfTopListbox();

                    var listbox = topListBox.Item1;
                    var topErrors = topListBox.Item2;
                    var topErrorsFound = topListBox.Item3;
                    var topErrorsReplace = topListBox.Item4;
                    var topProperties = topListBox.Item5;

                    if (listbox == TaskListContainer.MainMatchListbox)
                    {
                        // With no selection, the first press selects item 0 whatever the arrow
                        // direction, and no click handler runs for it.
                        if (TaskListContainer.MainMatchListbox.SelectedIndex == -1)
                        {
                            //begin at the top
                            TaskListContainer.MainMatchListbox.SelectedIndex = 0;
                        }
                        else if (TaskListContainer.MainMatchListbox.SelectedIndex == TaskListContainer.MainMatchListbox.Items.Count - 1 &&
                                 e.VirtualKey == 40)
                        {
                        }
                        else if (TaskListContainer.MainMatchListbox.SelectedIndex == 0 && e.VirtualKey == 38)
                        {
                        }
                        else if (e.VirtualKey == 40)
                        {
                            // The index is changed by code, so the click handler is called
                            // explicitly to update the panel for the new match.
                            TaskListContainer.MainMatchListbox.SelectedIndex = TaskListContainer.MainMatchListbox.SelectedIndex + 1;

                            await MainListBoxClicked(); 
                        }
                        else if (e.VirtualKey == 38)
                        {
                            TaskListContainer.MainMatchListbox.SelectedIndex = TaskListContainer.MainMatchListbox.SelectedIndex - 1;

                            await MainListBoxClicked(); 
                        }

                    }
                    else if (listbox == TaskListContainer.ReverseMatchListbox)
                    {
                        if (TaskListContainer.ReverseMatchListbox.SelectedIndex == -1)
                        {
                            //begin at the top
                            TaskListContainer.ReverseMatchListbox.SelectedIndex = 0;
                        }
                        else if (TaskListContainer.ReverseMatchListbox.SelectedIndex == TaskListContainer.ReverseMatchListbox.Items.Count - 1 &&
                                 e.VirtualKey == 40)
                        {
                        }
                        else if (TaskListContainer.ReverseMatchListbox.SelectedIndex == 0 && e.VirtualKey == 38)
                        {
                        }
                        else if (e.VirtualKey == 40)
                        {
                            TaskListContainer.ReverseMatchListbox.SelectedIndex = TaskListContainer.ReverseMatchListbox.SelectedIndex + 1;
                            await ReverseListBoxClicked(); 
                        }
                        else if (e.VirtualKey == 38)
                        {
                            TaskListContainer.ReverseMatchListbox.SelectedIndex = TaskListContainer.ReverseMatchListbox.SelectedIndex - 1;
                            await ReverseListBoxClicked(); 
                        }
                    }

else if (listbox == TaskListContainer.AdditionalTasksListbox)
{
    // Unlike the two match lists, moving here calls no click handler, so only the selection
    // changes.
    if (TaskListContainer.AdditionalTasksListbox.SelectedIndex == -1)
    {
        //begin at the top
        TaskListContainer.AdditionalTasksListbox.SelectedIndex = 0;
    }
    else if (TaskListContainer.AdditionalTasksListbox.SelectedIndex == TaskListContainer.AdditionalTasksListbox.Items.Count - 1 &&
             (e.VirtualKey == 40))
        {
            //Last list item, key is scroll down
        }
        else if (TaskListContainer.AdditionalTasksListbox.SelectedIndex == 0 && (e.VirtualKey == 38))
        {
            //First list item, key is scroll up
        }
        else if ((e.VirtualKey == 40))
        {
            //Scroll down
            TaskListContainer.AdditionalTasksListbox.SelectedIndex = TaskListContainer.AdditionalTasksListbox.SelectedIndex + 1;
        }
        else if ((e.VirtualKey == 38))
        {
            //Scroll up
            TaskListContainer.AdditionalTasksListbox.SelectedIndex = TaskListContainer.AdditionalTasksListbox.SelectedIndex - 1;
        }
    }


    break;

                case 49:
                case 97:
                    // 49/97 are "1" on the main row and on the keypad. The handler is called
                    // directly as well as setting Checked.
                    FixContainer.PreferredRadioButton.Checked = true;
                    PreferredRadioButton_CheckedChanged(FixContainer.PreferredRadioButton, new EventArgs());
                    break;

                case 50:
                case 98:
                    // 50/98 are "2" on the main row and on the keypad, mirroring the Preferred
                    // case.
                    FixContainer.AlternativeRadioButton.Checked = true;
                    AlternativeRadioButton_CheckedChanged(FixContainer.AlternativeRadioButton, new EventArgs());
                    break;
                case 65: //FixAll
                    TaskListContainer.FixAllButton.PerformClick();
                    break;

                case 66: //back
                    ErrorNavigation.buttonBack.PerformClick();
                    break;

                case 70: //fix
                    await AmendClick(FixButtonAction.Fix, e);
                    break;

                case 72: //help
                case 112: //F1
                    HelpActions();
                    break;
                case 74: //jump
                    // Passes the keyboard event args through; the menu handler ignores both
                    // arguments.
                    JumpToNextCheckToolStripMenuItemClick(sender, e);
                    break;
                case 78: //N - next
                    ErrorNavigation.buttonNext.PerformClick();
                    break;
                case 83: //S
                    StartPage.BigStartButton.PerformClick();
                    break;
                case 84: //T
                    //Toggle between Preferred and Alternative radio buttons
                    if (FixContainer.PreferredRadioButton.Visible && FixContainer.AlternativeRadioButton.Visible)
                    {
                        // Selecting the first item of the other list runs before the radio button
                        // flips, so RadioButtonClicked sees the new selection. Index 0 assumes
                        // that list is not empty.
                        if (FixContainer.PreferredRadioButton.Checked)
                        {
                            TaskListContainer.ReverseMatchListbox.SelectedIndex = 0;
                            await ReverseListBoxClicked();
                            
                            FixContainer.AlternativeRadioButton.Checked = true;
                        }
                        else
                        {
                            TaskListContainer.MainMatchListbox.SelectedIndex = 0;
                            await MainListBoxClicked(); 
                            
                            FixContainer.PreferredRadioButton.Checked = true;
                        }

                        await RadioButtonClicked();
                    }

                    break;
                case 85: //undo
                    await AmendClick(FixButtonAction.Undo, e);
                    break;
                case 88: //exit
                    buttonExit_Click(sender, e);
                    break;
                default:
                    // Any unlisted key leaves keyboard mode so that Word gets the key. Both the
                    // flag and KeyboardOnOff are reset together.
                    handled = false;
                    blnKeyBoardMode = false;
                    KeyboardOnOff(false);
                    break;
            }

            return handled;
        }
#endif
    }
}
