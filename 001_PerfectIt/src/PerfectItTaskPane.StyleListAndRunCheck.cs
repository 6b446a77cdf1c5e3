/*
 * Handles the task pane's style and check setup: always-prefer choices for the current check,
 * custom style creation, filling the style list, gathering document data before checks run, the
 * acronym list and the HTML report. Most methods read and write the shared Model, and results of
 * the customisation menu land in the styleState field. FillListOfStyles resets Model.CurrentStyle
 * to the preferences' default, so a caller that wants another style must set it after the fill, as
 * ChooseStyleFromList does. RunCheck waits for the style service, fills Model.CurrentGatherData
 * and Model.Sections from a fresh GatherInfo, and then dispatches the skip button for a single
 * check. CreateHTMLReport settles a file name once, stores it in reportViewModel, and writes the
 * acronym file, stylesheet and report from it.
 */
using AddinExpress.WD;
using TorvoTor.Controls.Forms;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Gather;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Resources;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using TorvoTor.PerfectIt.UI.Winforms.Views;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;
using Microsoft.Win32;
using Newtonsoft.Json;
using NLog;
using PerfectIt.DataTypes;
using PerfectIt.Gather;
using PerfectIt.Helpers;
using PerfectIt.Presenters;
using PerfectIt.Properties;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.Services;
using PerfectIt.Shared.Services.Interop;
using PerfectIt.Shared.Services.News;
using PerfectIt.Shared.Services.PackOffers;
using PerfectIt.Shared.Services.Reporting;
using PerfectIt.Shared.Services.SuperCat;
using PerfectIt.Word;
using PerfectIt.Word.Actions;
using PerfectIt.Word.CustomCheckFunctions;
using PerfectIt.Word.EventWiring;
using PerfectIt.Word.Helpers;
using PerfectIt.Word.Models;
using PerfectIt.Word.Models.PerformaChecks;
using PerfectIt.Word.Services;
using PerfectIt.Word.TaskPaneUI;
using Splat;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static TorvoTor.PerfectIt.StyleSheetEditor.Resources.TextResourceExtensions;
using File = System.IO.File;
using Path = System.IO.Path;
using Task = System.Threading.Tasks.Task;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
    {
        #region Take pref word locally for editing

        /// <summary>
        /// Records that in future the reverse word should be replaced by the main word: the reverse
        /// word is the search term and the main word the replace term. On success the result goes
        /// into styleState, and the confirmation box is only stored in
        /// customizationMenuDialogNotification, not shown here.
        /// </summary>
        public void GetReversePrefWord()
        {
            var presenter = GetCustomisationMenuPresenter();

            // The presenter returns Either, with Left a Failure and Right the new state, so both
            // outcomes must be handled in the Match below.
            Either<Failure, CustomStyleReturnState> res = presenter.AddAlwaysPreferChoice(Model.CurrentCheck.Id, SearchTerm.New(strReversePrefWord), ReplaceTerm.New(strMainPrefWord));
            // Match calls exactly one branch, so styleState is left unchanged when the presenter
            // fails.
            res.Match(r =>
                {
                    styleState = r;
                    customizationMenuDialogNotification = () =>
                        TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this,
                            $"In future, {applicationName} will always prefer the word/phrase '{strMainPrefWord}' with this style.", "",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                },
                l => DealWithAlwaysPreferCustomizationMenuFailure(l));
        }

        /// <summary>
        /// Passes the main word to the presenter's prefix change for the current check; failures
        /// take the same path as the other always-prefer methods.
        /// </summary>
        public void GetMainPrefWord()
        {
            var presenter = GetCustomisationMenuPresenter();
            Either<Failure, CustomStyleReturnState> res = presenter.ModifyAlwaysPreferPrefix(Model.CurrentCheck.Id, strMainPrefWord);
            res.Match(r =>
                {
                    styleState = r;
                },
                l => DealWithAlwaysPreferCustomizationMenuFailure(l));
        }

        /// <summary>
        /// Same as GetMainPrefWord, but calls the presenter's setting change rather than the prefix
        /// change.
        /// </summary>
        public void SetPrefWordSetting()
        {
            var presenter = GetCustomisationMenuPresenter();

            Either<Failure, CustomStyleReturnState> res = presenter.ModifyAlwaysPreferSetting(Model.CurrentCheck.Id, strMainPrefWord);
            res.Match(r =>
                {
                    styleState = r;
                },
                l => DealWithAlwaysPreferCustomizationMenuFailure(l));
        }

        #endregion

        #region Take pref word locally for editing

        /// <summary>
        /// Mirror of GetReversePrefWord with the roles swapped. The main word becomes the search
        /// term and the reverse word the replacement, and the stored notice names the reverse word
        /// as the one now preferred.
        /// </summary>
        public void GetReversePrefWordUsage()
        {
            var presenter = GetCustomisationMenuPresenter();

            Either<Failure, CustomStyleReturnState> res = presenter.AddAlwaysPreferChoice(Model.CurrentCheck.Id, SearchTerm.New(strMainPrefWord), ReplaceTerm.New(strReversePrefWord));
            res.Match(r =>
                {
                    styleState = r;
                    customizationMenuDialogNotification = () =>
                        TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this,
                            $"In future, {applicationName} will always prefer the word/phrase '{strReversePrefWord}'  with this style.", "",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                },
                l => DealWithAlwaysPreferCustomizationMenuFailure(l));
        }

        /// <summary>
        /// Mirror of GetMainPrefWord, passing the reverse word instead of the main word.
        /// </summary>
        public void GetMainPrefWordUsage()
        {
            var presenter = GetCustomisationMenuPresenter();
            Either<Failure, CustomStyleReturnState> res = presenter.ModifyAlwaysPreferPrefix(Model.CurrentCheck.Id, strReversePrefWord);
            res.Match(r => styleState = r, l => DealWithAlwaysPreferCustomizationMenuFailure(l));
        }

        /// <summary>
        /// Mirror of SetPrefWordSetting, passing the reverse word instead of the main word.
        /// </summary>
        public void SetPrefWordUsageSetting()
        {
            var presenter = GetCustomisationMenuPresenter();

            Either<Failure, CustomStyleReturnState> res = presenter.ModifyAlwaysPreferSetting(Model.CurrentCheck.Id, strReversePrefWord);
            res.Match(r => styleState = r, l => DealWithAlwaysPreferCustomizationMenuFailure(l));
        }
        #endregion

        #region Create custom style

        /// <summary>
        /// Hands the style service, serializer, new id and optional source style to the presenter,
        /// with two balloon callbacks. One reports that the style was created and the other that it
        /// already exists, each with a timeout argument of 8000. The method returns true whichever
        /// way the presenter's result turns out.
        /// </summary>
        private bool CreateNewCustomStyle(StyleId id, Option<StyleId> originalStyle)
        {
            Either<Failure, Unit> res = StyleCustomizationMenuPresenter.CreateNewCustomStyle(StyleService, Model.selectedStyleSerializer, id, originalStyle,
                () => TorvoTor.Controls.Helpers.DialogHelper.ShowBalloon(TopMenuPanel, TextResourceExtensions.Format(TextResource.CustomStyleCreatedText, new[] { id.Name }), TextResource.NewCustomStyleTitle, defaultXCoordinates, defaultYCoordinates, 8000),
                () => TorvoTor.Controls.Helpers.DialogHelper.ShowBalloon(TopMenuPanel, TextResourceExtensions.Format(TextResource.ExistingCustomStyleText, new[] { id.Name }), TextResource.ExistingCustomStyleTitle, defaultXCoordinates, defaultYCoordinates, 8000));

            // Success needs no further action because the balloon callbacks already told the user.
            // A Failure is shown as a warning box whose right-to-left layout comes from
            // RightToLeftOptions.
            res.Match(r => { }
                                      , l => MessageBox.Show(FailureToDisplayString(l), $"{applicationName} cannot create a new Custom Style.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                             RightToLeftOptions(), false));
            return true;
        }

        /// <summary>
        /// Reset the check parameters to default values.
        /// </summary>
        private void ResetParametersToDefaultValues()
        {
            // The cast turns the AllUnchecked option value into a SectionType, so no section type
            // is ignored after a reset. The current check goes back to the abbreviation and
            // acronym definition check.
            Debug.WriteLine("ResetParametersToDefaultValues() called", "PerfectIt");
            Model.ParaStyleCheckInfo.NumberOfParagraphs = 1;
            Model.ParaStyleCheckInfo.SectionTypes = (SectionType)IgnoreTheseSectionTypesOptions.AllUnchecked;
            Model.TableCheckInfo = TableCheckInfo.Default();
            Model.ListTestInfo.NumberOfLists = 0;
            Model.ListTestInfo.TreatAsDifferent = ListCheckInfo.TreatListAsDifferent.Style;
            Model.ListTestInfo.ListElements = ListCheckInfo.ListElement.All;
            Model.ListTestInfo.IgnoreSingleItemLists = false;
            Model.PageLayoutTestInfo.PageBreakSetting = PageLayoutCheckInfo.PageBreakType.Ignore;
            Model.FieldTestInfo.ignoreUnmodified = false;
            Model.blnSelectionSearch = false;
            Model.CurrentCheck = CheckTypes.AbbreviationAndAcronymDefinition;
        }

        #endregion

        #region Fill lists of style sets and styles

        // -----------------Event Handlers---------------------
        public void FillListOfStyles()
        {
            // This overload always passes true, so a failed style load ends with the error box.
            FillListOfStyles(true);
        }

        /// <summary>
        /// Fill the list of styles.
        /// </summary>
        /// <param name="displayMessage"></param>
        public void FillListOfStyles(bool displayMessage)
        {
            // Cursor.Current only changes the cursor while this thread is busy; both outer Match
            // branches set it back to Default.
            Cursor.Current = Cursors.WaitCursor;

            // The current style is the one chosen last (the preferences' default style), as the older FillListOfStyles set it.
            Model.CurrentStyle = !String.IsNullOrEmpty(PreferencesService.DefaultStyle.ToString()) ? PreferencesService.DefaultStyle : PerfectIt.Word.Configuration.SingletonServices.DefaultMyStyle;

            // show loading message while style service is supplying response back.
            _messageWaitForm = new WaitForm(applicationName.Value, "Loading styles");
            // The wait form stays up until the Match below has finished, both the success and
            // failure paths.
            _messageWaitForm.Show();

            // Cancelling the old token source first stops a style load still in progress from
            // finishing after this one. A new source is then needed, because a cancelled token
            // cannot be reused.
            Logger.LogDebug("Building characteristics from {szBuildCharacteristicsFrom}.", Model.CurrentStyle);
            _stylesCancellation.Cancel(); // cancel any in progress load
            // build the style list from a source select by the characteristics to build from
            _stylesCancellation = new CancellationTokenSource();
            // The Right branch gets the summaries (style ids and an empty-list message), and the
            // Left branch gets the Failure.
            StyleService.GetStyleSummaries(new GetStyleIdsMessage(), _stylesCancellation.Token)
                  .Match(
                        x =>
                              {
                                  // There are now some styles to add to the list
                                  Logger.LogDebug("Retrieved {styleCount} styles",
                                        x.StyleIds.DistinctBy(y => y.Name).Count());

                                  // Definitions are fetched for every id returned. The cache,
                                  // highlight styles and dropdown are only updated when that
                                  // second lookup succeeds too.
                                  var g = GetStyleDefinitions(x.StyleIds);
                                  g.Match(y =>
                                        {
                                          Model.StyleCache = y;
                                          Model.CurrentHighlightStyles = GetHighlightedStyles(y);

                                          // The dropdown is filled only after StyleCache and
                                          // CurrentHighlightStyles are set, so anything reacting
                                          // to the new list already sees the new definitions.
                                          PopulateStyleNames(x.StyleIds, x.MessageForEmptyList);

                                          Cursor.Current = Cursors.Default;

                                          // Finding the current style by name can fail, for
                                          // example when the default style is not in the list. The
                                          // failure is reported in a box and the rest of the
                                          // refresh still runs.
                                          try
                                          {
                                            LocateCurrentBuildCharacteristic();
                                          }
                                          catch (Exception)
                                          {
                                            TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this,
                                                  string.Format("{0} could not locate {1}.",
                                                                applicationName, Model.CurrentStyle),
                                                  string.Format("Cannot locate {0}", Model.CurrentStyle));
                                          }

                                          // The start screen shows the current style, and the ribbon's style list the same styles, the current one selected.
                                          RefreshStartScreenImages(Model.CurrentStyle);
                                          // The ribbon dropdown gets every returned id as a list
                                          // item, with the current style passed separately as the
                                          // selection; nothing happens here if there is no ribbon.
                                          PerfectItRibbon?.UpdateStyleDropDown(x.StyleIds.Map(s => StyleListItem.New(s, false)).Freeze(), StyleListItem.New(Model.CurrentStyle, false));
                                        },
                                        y =>
                                        {
                                          // DealWithStyleServiceFailure returns a handler that is
                                          // then invoked with the Failure from the definition
                                          // lookup.
                                          var dealWithNotifications = DealWithStyleServiceFailure();
                                          dealWithNotifications.Invoke(y);
                                        });
                              }, l =>
                              {
                                  // This is an error, the style list should not have become empty
                                  // We should already have logged this, but log in a little more detail
                                  Logger.LogCritical("Retrieval of styles from style service failed {failure}", l);

                                  // There are no styles to add to the list
                                  // Display list could be empty regardless of error, so report an error in the menu
                                  PopulateStyleNames(new List<StyleId>(), FailureToDisplayString(l), true);

                                  // The failure text replaces the dropdown contents. Only callers
                                  // passing displayMessage true also get the modal error box, so
                                  // ChooseStyleFromList, which passes false, does not show it.
                                  Cursor.Current = Cursors.Default;
                                  DealWithStyleServiceFailure().Invoke(l);

                                  // Clear search results
                                  StartPage.txtRegex.Text = string.Empty;
                                  if (displayMessage)
                                  {
                                        TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this,
                                            "An error has occurred. Check the Log file for more information.",
                                            "Information");
                                  }
                              });

            // close wait form (has to open while getStyleInfoFromDatabase is processing)
            _messageWaitForm.Close();
        }

        // --------------Helper Functions------------------

        /// <summary>
        /// Locate Current Build Characteristic, selecting it in the taskpane if present.
        /// </summary>
        private void LocateCurrentBuildCharacteristic()
        {
            // Setting the combo box text by name is how the current style is selected; the caller
            // catches any exception this throws.
            StartPage.dropdownSelectStyle.Text = Model.CurrentStyle.Name;
        }

        /// <summary>
        /// Populate the combobox of BuildFrom styles
        /// </summary>
        private void PopulateStyleNames(IReadOnlyCollection<StyleId> styles, string messageForEmptyList, bool isErrorMessage = false)
        {

            // A non-empty list is data-bound, with the style's Name property as the text shown for
            // each item.
            if (styles.Any())
            {
                Logger.LogDebug("Updating display list {listName} with {displayStyleCount} styles", StartPage.dropdownSelectStyle.Name, styles.Count());

                StartPage.dropdownSelectStyle.DisplayMember = nameof(StyleId.Name);
                StartPage.dropdownSelectStyle.DataSource = styles;
            }
            else
            {
                // Styles are empty but don't call Databind so previously databound items are appended to
                Logger.LogDebug("Updating display list {listName} with NO style", StartPage.dropdownSelectStyle.Name);
                // With no styles, the binding is removed first and Content cleared. The combo box
                // text then holds the message, for example the empty-list message or a failure
                // description, rather than a style name.
                StartPage.dropdownSelectStyle.DisplayMember = string.Empty;
                StartPage.dropdownSelectStyle.DataSource = null;
                // Ensure they are cleared regardless of whether we hit Content SetValue or NewValue
                StartPage.dropdownSelectStyle.Content.Clear();
                StartPage.dropdownSelectStyle.Text = messageForEmptyList;
            }
        }

        //------ Choose Selected Style

        ///<summary>
        /// Action when style to build from is selected
        /// </summary>
        ///<param name="selectedStyle"></param>
        public void ChooseStyleFromList(StyleId selectedStyle)
        {
            // Always refill the list, which clears the exclamation mark from the style it selects, as they may have altered the style manually after a check
            FillListOfStyles(false);
            // FillListOfStyles reset Model.CurrentStyle to the preferences' default, so the chosen
            // style is written back after the fill. Swapping these steps would lose the user's
            // choice.
            StartPage.dropdownSelectStyle.Text = selectedStyle.Name;
            // Switch the highlight style we're interested in to the new style the user just picked
            Model.CurrentStyle = selectedStyle;
        }

        #endregion

        #region Setup, run check, post results to results page when check finished and copy row height to clipboard

        /// <summary>
        /// Run a Consistency Check for Headings
        /// </summary>
        public async Task RunCheck()
        {
            #region Enter, Hide Screen and Reset Confirmation Box

            // The wait form is created on the first run and reused on later runs.
            if (oWait == null)
            {
                oWait = new WaitForm("", string.Format("{0} is checking your document", applicationName));
            }

            // Progress tracking is reset before the wait form is shown, so the bar does not start
            // from a previous run's values.
            ProgressUpdateService.ResetProgressTracking();
            ProgressUpdateService.ValueOfTotalBar = MinimizedHeight;

            oWait.Show();
            ProgressUpdateService.TrackProgress(0, 0, 0, 3);
            oWait.Refresh();
            string message = "Initializing PerfectIt.";

            // The first instruction shown is the initialising message, which the loop below then
            // replaces with status messages.
            oWait.AddInstruction(message);
            // This polls once a second, without blocking the UI thread, until the style service
            // reports Ready. There is no timeout, so if the status never reaches Ready the method
            // never gets past this loop.
            while (PerfectIt.Shared.Helpers.Styles.StyleUpgradeHelper.Status !=
                  PerfectIt.Shared.Helpers.Styles.StyleUpgradeHelper.StyleServiceStatus.Ready)
            {
                message = PerfectIt.Shared.Helpers.Styles.StyleUpgradeHelper.GetMessage(PerfectIt.Shared.Helpers.Styles.StyleUpgradeHelper.Status, message);
                oWait.AddInstruction(message);
                await Task.Delay(1000);
            }

            //Re-populate the Cache while the Waitform is still up, if Cache needs to be rebuilt
            if (checkStyleExists.IsNone)
            {
                oWait.AddInstruction("Rebuilding Style Cache");
                StyleService.RebuildCache();
            }

            checkStyleExists = CheckStyleExists(Model.CurrentStyle, 3);
            if (checkStyleExists.IsNone)
            {
                // If the style cannot be read, the user can still continue with consistency checks
                // only; any answer other than Yes or OK ends the run here.
                DialogResult logError = TorvoTor.Controls.Helpers.DialogHelper.ShowBox(
                      this,
                      "Failed to read " + Model.CurrentStyle.Name + ".\r\n Do you want to continue with consistency checking only?",
                      "Failed to read style",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (!TorvoTor.Controls.Helpers.DialogHelper.IsYesOrOK(logError))
                {
                    // Leaving early re-enables the pane and hides the wait form, so the user is
                    // not left with a disabled pane.
                    Enabled = true;
                    oWait?.Hide();
                    return;
                }
            }
            if (refreshDocText)
            {
                // Refreshes strDocText only when refreshDocText asks for it; otherwise the text
                // from an earlier read is used.
                RefreshDocText();
            }

            // Word ends each table cell with a carriage return followed by the bell character.
            // Turning each such pair into a single carriage return gives the regular expressions
            // one kind of paragraph end.
            docTextForRegex = strDocText.Replace("\r\a", "\r");

            // The caution about reviewing suggestions is shown only for a single check outside
            // reporting; Check all and reporting show the gathering message instead.
            if (!Model.cycleAllTests && !blnReporting)
            {
                oWait.AddInstruction(string.Format("Always check {0}'s suggestions. As with a spelling checker, review each change carefully.", applicationName));
            }
            else
            {
                oWait.AddInstruction("Gathering document information.");
            }

            MakeScreen(CurrentViews.Unknown);

            // Outside reporting the run starts at the hyphenation-spaces check. The section
            // preparation below reads Model.CurrentCheck, so this assignment has to come first.
            if (!blnReporting) Model.CurrentCheck = CheckTypes.HyphenationSpaces;
            Model.PointInFunctionOnScreen = 0;
            // The run count is bumped and preferences are written before gathering starts, so the
            // count is saved even if gathering fails.
            AddOneToProgramRunCount();
            PreferencesService.Write();

            // Data shared between checks is cleared here, so a new run cannot reuse acronyms,
            // phrases or sentences found in the previous document or run.
            summaryOfChangesLog = string.Empty;

            Model.CommonCheckData.PhrasesInCaps = string.Empty;
            Model.CommonCheckData.ListOfAllAcronyms = string.Empty;
            Model.CommonCheckData.AcronymDefinitions = null;
            Model.CommonCheckData.DefinedPhrases = string.Empty;
            Model.CommonCheckData.HyphenMatches = null;
            Model.CommonCheckData.PreventDuplicates = string.Empty;
            Model.CommonCheckData.Sentences = null;

            // A single check shows the unknown screen; Check all shows the total progress bar
            // instead.
            if (!Model.cycleAllTests)
                MakeScreen(CurrentViews.Unknown);
            else
                TaskListContainer.TotalProgressBar.Visible = true;
            Refresh();

            Cursor.Current = Cursors.WaitCursor;
            // Screen updating is turned off so Word does not redraw while the document is read.
            WordApp.SetScreenUpdating(false);
            issueInfoViewModel = issueInfoViewModel.With("Processing Document", "Checking…");
            CheckDetailsHolder.PopulateControls(issueInfoViewModel);

            #endregion

            #region UdPref pagination and populate GatherInfo object

            CultureInfo ci = CultureInfo.InstalledUICulture;
            // Twelve is the version used when the real one is not read. The version is read only
            // when the upper-cased UI culture name has no "FR" in it.
            gbLngWordVer = 12;
            string ciString = ci.Name.ToUpper();
            //  for a french installation, max version number is 12. Therefore we have to discover the version of Word we are running
            string verWord = string.Empty;
            startTime = DateTime.Now;
            if (ciString.IndexOf("FR") == -1)
            {
                try
                {
                    verWord = WordApp.Application.Version;
                    // The major version is the text before the first dot, so "16.0" gives 16. A
                    // version with no dot makes Substring throw; the catch logs it and 12 stays.
                    gbLngWordVer = Convert.ToInt32(verWord.Substring(0, verWord.IndexOf(".")));
                }
                catch (Exception ex)
                {
                    Logger.LogCritical("Cannot get Word version in " + ciString);
                    Logger.LogCritical(ex);
                    LogHelper.WriteLog(Logger);
                }
            }

            try
            {
                // Pagination is turned off while the document is gathered and turned back on
                // afterwards. Failures to change it are ignored in both places, so gathering goes
                // ahead either way.
                WordApp.Application.Options.Pagination = false;
            }
            catch (Exception)
            {
            }

            // A new GatherInfo is built for each run. Its progress events go to the progress
            // service, and it gets the Word application, preferences and selection flags before
            // GetDocumentInfo is called.
            oDocInfo = new GatherInfo(Model.docTesting, SpellingService, Logger);

            oDocInfo.UpdateForm += ProgressUpdateService.TrackProgress;
            oDocInfo.progressUpdateService = ProgressUpdateService;
            oDocInfo.WordApp = WordApp.Application;
            oDocInfo.HitError = false;
            oDocInfo.oPrefs = PreferencesService;
            oDocInfo.useSelectionText = blnUseSelectionForText;
            oDocInfo.blnSelectionSearch = Model.blnSelectionSearch;
            // The current text is put into the gather data first; GetDocumentInfo's result then
            // replaces CurrentGatherData completely.
            Model.CurrentGatherData.DocumentText = strDocText;
            // This is messy, but the best we can do until given a chance to rebase the stack more cleanly
            (Model.CurrentGatherData, Model.Sections) = oDocInfo.GetDocumentInfo(string.Empty, currentStyle)
                  .Map(x => (x.Item1.ToLegacyGatherData(), x.Item2))
                  .IfLeft((new GatherData(), SectionsData.Empty));
            // QuoteRangesToSkip is read from oDocInfo after GetDocumentInfo, which is the call
            // that fills it.
            Model.QuoteRangesToSkip = oDocInfo.QuoteRangesToSkip;
            // Each step returns new section data built from the previous one. The steps read
            // CurrentGatherData and the document's fields and bookmarks, so they must run after
            // gathering. When gathering fails they work on the empty defaults.
            Model.Sections = Model.Sections.FillHeaderRanges(Model.CurrentGatherData.arrExpectedParaTypes)
                  .PrepareReferences(Model.CurrentCheck, currentStyle, Model.CurrentGatherData)
                  .PrepareReferencesForEndnote(Model.docTesting.Fields)
                  .PrepareTables(Model.CurrentCheck, currentStyle, Model.CurrentGatherData.arrExpectedParaTypes)
                  .PrepareFigureTitles(Model.CurrentCheck, currentStyle, Model.CurrentGatherData.arrExpectedParaTypes)
                  .PrepareAbstracts(Model.CurrentCheck, currentStyle, Model.CurrentGatherData.arrIsAbstract)
                  .PopulateBookmarks(Model.docTesting.Bookmarks);

            // Capture doc info for multi-doc reporting
            if (Properties.Settings.Default.MultiDoc)
            {
                // A failure while adding this document to the multi-document results is logged,
                // and the check goes on.
                try
                {
                    MultiDocWriter.AddGatherResults(Model.CurrentGatherData)
                          .AddSections(Model.Sections);
                }
                catch (Exception e)
                {
                    Logger.LogError(e);
                    LogHelper.WriteLog(Logger);
                }
            }

            if (oDocInfo.HitError)
            {
                // A gather error is logged and shown in the error form, and the run carries on
                // with whatever data was gathered.
                string text = ErrorInfo("oDocInfo.getDocumentInfo");
                Logger.LogCritical(text);
                ShowErrorFormAndContinue(Logger.ToText(), false, () => { });
                text = null;
            }
            // HitError is cleared so the same error is not reported again by a later step that
            // reuses oDocInfo.
            oDocInfo.HitError = false;

            try
            {
                WordApp.Application.Options.Pagination = true;
            }
            catch
            {
            }
            // The wait form's progress is reset before the checks start, and the cursor goes back
            // to normal.
            oWait.ResetProgress();
            Cursor.Current = Cursors.Default;
            #endregion

            #region Skip cancel button popup for Check all
            // Only a single check outside reporting goes straight on by dispatching the skip
            // button here; Check all and reporting continue elsewhere.
            if (!Model.cycleAllTests && !blnReporting)
                await DispatchAndCatchWithContinue(SkipButton);
            #endregion
        }

        /// <summary>
        /// Passed to the report view model as its acronym table callback; the acronym table is
        /// formatted only when HighlightStyle is set.
        /// </summary>
        private void CreateAcronymTable()
        {
            if (HighlightStyle)
                FormatAcronymsTable();
        }

        /// <summary>
        /// Populate the task list on Check all.
        /// </summary>
        [SuppressMessage("Performance", "CA1822:Mark members as static",
            Justification = "$Follows WinForms UI Event handler signature.")]
        public void PopulateTaskList()
        {
            // Setting up the task list is left entirely to the container.
            TaskListContainer.Initialise();
        }

        #endregion

        #region Write to clipboard the height of a row

        #region Copy current class data

        /// <summary>
        /// Copy current class data to the clipboard.
        /// </summary>
        public void CopyCurrentClassByteData()
        {
            // If there is no configuration for the current check type, the null-conditional gives
            // null and nothing is copied.
            var classDataByteArray = Model.CurrentCheckTypeConfiguration?.ViewModel.SerializeConfiguration();
            if (classDataByteArray == null)
            {
                return;
            }

            // Each byte is written as its decimal text, separated by commas, so bytes 1,23 become
            // "1,23" and bytes 12,3 "12,3", and the value splits back into the same bytes.
            var classDataByteString = string.Join(",", classDataByteArray.Select(b => b.ToString()));
            // The clipboard is cleared before the new data object is set, so no earlier clipboard
            // formats remain next to it.
            var dataobj = IDataObjectHelper.Create(clipBoardDataWindow, classDataByteString);
            System.Windows.Forms.Clipboard.Clear();
            System.Windows.Forms.Clipboard.SetDataObject(dataobj);
        }

        #endregion

        #region Format list of acronyms

        /// <summary>
        /// Format list of acronyms.
        /// </summary>
        /// <returns>Table as a string.</returns>
        private string FormatListOfAcronyms()
        {
            // Collects each distinct "~"-prefixed item from the acronym list in the order items
            // first appear. A leading "~" is added, so the first item has the same "~item~<" form
            // as the items after it.
            string table = "";
            // sort result
            string workingList = "~" + Model.CommonCheckData.ListOfAllAcronyms;
            while (workingList.Length > 0)
            {
                // Scanning stops and returns what was collected as soon as the remaining text no
                // longer starts with "~". It also stops when no further "~<" follows.
                if (workingList.Substring(0, 1) != "~")
                {
                    return table;
                }

                int nextPos = workingList.IndexOf("~<", 1);
                if (nextPos == -1)
                {
                    return table;
                }

                bool itemFound = true;
                // The item is the text between the leading "~" and the next "~<". For
                // "~ABC~<DEF~<" it is "ABC", and nextPos is 4.
                string testItem = workingList.Substring(1, nextPos - 1);
                // Remove all instances of this item
                while (itemFound)
                {
                    // A match only counts at the start of the text or right after a "~". Other
                    // hits are skipped by searching again past them.
                    int pos = workingList.IndexOf(testItem + "~<");
                    while (pos > 0 && workingList.Substring(pos - 1, 1) != "~")
                    {
                        pos = workingList.IndexOf(testItem + "~<", pos + testItem.Length);
                    }

                    if (pos == -1)
                    {
                        itemFound = false;
                    }
                    else
                    {
                        // Cutting from pos to just past "~<" removes the item and its marker but
                        // keeps the "~" before it. "~ABC~<DEF~<" becomes "~DEF~<", so the next
                        // pass starts at the next item.
                        nextPos = pos + testItem.Length + 2;
                        if (nextPos >= workingList.Length)
                        {
                            workingList = string.Empty;
                        }
                        else
                        {
                            workingList = (pos > 0 ? workingList.Substring(0, pos) : "") + workingList.Substring(nextPos);
                        }
                    }
                }
                // The item is added once, after its counted copies are gone. "ABC~<DEF~<" ends as
                // "~ABC~DEF".
                table += "~" + testItem;
            }

            return table;
        }

        #endregion

        /// <summary>
        /// Write list of acronyms to clipboard.
        /// </summary>
        public void CopyListOfAcronymsToClipboard()
        {
            // An empty or whitespace-only table means no acronyms were found, and only an
            // information box is shown.
            string acronymTableReport = FormatListOfAcronyms();

            if (string.IsNullOrWhiteSpace(acronymTableReport))
            {
                MessageBox.Show(
                    string.Format("{0} is unable to find any abbreviations or acronyms in this document.\r\n{1}",
                                  applicationName, acronymTableReport), applicationName.Value, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The table is copied to the clipboard through the audible-click helpers, and the
            // result is kept as the last clipboard report.
            Model.LastClipboardReport = acronymTableReport.ShowClickAudibly(false).CopyToClipboardWithAudibleClick();

            var infoText = new StringBuilder();
            infoText.Append(string.Format("{0}'s ", applicationName));
            infoText.Append(StringResource.toc_of_abbreviations2);
            infoText.AppendLine();
            infoText.Append("Do you want to see it?");
            MessageBoxButtons mb = MessageBoxButtons.OKCancel;
            MessageBoxIcon mi = MessageBoxIcon.Information;
            DialogResult result = TorvoTor.Controls.Helpers.DialogHelper.ShowBox(TopMenuPanel, infoText.ToString(),
                                                         "Information", mb, mi);
            // OK opens the table in a report window on the top menu panel's thread; Cancel only
            // switches the pane's Enabled off and on again.
            if (TorvoTor.Controls.Helpers.DialogHelper.IsYesOrOK(result))
            {
                ControlInvoker.Invoke(TopMenuPanel, () =>
                {
                    var e = new ReportDisplay(acronymTableReport, StringResource.table_of_abbreviations);
                    e.Show();
                });
            }
            else
            {
                ControlInvoker.Invoke(TopMenuPanel, () =>
                {
                    Enabled = false;
                    Enabled = true;
                });
            }
        }

        /// <summary>
        /// Set state for clipboard export buttons on task pane.
        /// </summary>
        /// <param name="disabled"></param>
        [SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Do Not Change. Looks like an unused oversight in the current design. Though will need some work to verify that.")]
        public void DisableTaskClipboardButtons(bool disabled)
        {
        }

        /// <summary>
        /// Carry out the action of the chosen task when 'Go' is clicked.
        /// </summary>
        private void TaskListGoButtonClick(object sender, ListBoxButtonEventArgs e)
        {
            // An item's own OnClick handler wins. Otherwise an item with the default error type is
            // fixed when its light is Amber and undone when it is Green. Any other item gets a
            // prompt to pick a task.
            if (e.Item.OnClick != null)
            {
                e.Item.OnClick(sender, e);
            }
            else if (e.Item.ErrorType == default && e.Item.Light == TrafficLight.Amber)
            {
                AmendClick(FixButtonAction.Fix, e);
            }
            else if (e.Item.ErrorType == default && e.Item.Light == TrafficLight.Green)
            {
                AmendClick(FixButtonAction.Undo, e);
            }
            else
            {
                TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this, "Please select a task and then click 'Go' again", "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        #endregion

        #region HTML report

        public void CreateHTMLReport(bool showIt = true)
        {
            // A file name is built only when none has been chosen yet; later calls reuse the
            // stored one and overwrite that report.
            if (reportViewModel.FileName is null)
            {
                try
                {
                    // An ".htm" extension is added, or just "htm" when the name already ends in a
                    // dot. "Report on Doc.docx" becomes "Report on Doc.docx.htm", and "Report on
                    // Doc." becomes "Report on Doc.htm".
                    var fileName = string.Format("{0} Report on {1}", applicationName, WordApp.Application.ActiveDocument.Name);
                    if (fileName.EndsWith("."))
                    {
                        fileName += "htm";
                    }
                    else
                    {
                        fileName += ".htm";
                    }
                    // The report service turns the name into a full path. If that path has no dot
                    // at all, ".htm" is added again.
                    fileName = reportService.GetReportTextPath(FileType.HtmlDefault, fileName);
                    if (fileName.IndexOf(".") < 0)
                    {
                        fileName += ".htm";
                    }

                    reportViewModel = reportViewModel.With(fileName,
                                                           default,
                                                           reportViewModel.TotalClicks,
                                                           CreateAcronymTable);
                }
                catch
                {
                    // The loop sets gotFileName to true before anything else, so its body runs
                    // once. It shows the error box and then keeps the existing file name.
                    bool gotFileName = false;
                    while (gotFileName == false)
                    {
                        gotFileName = true;

                        var message = new StringBuilder();
                        message.Append($"{applicationName} cannot create the report because a file with the same name ");
                        message.AppendLine("is already open, or there's an illegal character in the file name.");
                        message.AppendLine();
                        message.Append("To proceed, you need to close the original file, or save it under a different name.");
                        MessageBoxButtons mb = MessageBoxButtons.OK;
                        MessageBoxIcon mi = MessageBoxIcon.Error;
                        DialogResult messageButton = TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this, message.ToString(), "Error", mb, mi);
                        if (TorvoTor.Controls.Helpers.DialogHelper.IsCancel(messageButton))
                        {
                            return;
                        }

                        reportViewModel = reportViewModel.With(reportViewModel.FileName, default, reportViewModel.TotalClicks, CreateAcronymTable);
                    }
                }
            }

            // The stylesheet and acronym file paths are both derived from the report's file name.
            // The stylesheet path is stored in the view model before any file is written.
            var stylePath = reportService.CreateStylesheetPath(reportViewModel.FileName);
            var acronymPath = reportService.CreateAcronymFileName(reportViewModel.FileName);

            reportViewModel = reportViewModel.With(reportViewModel.FileName, stylePath, reportViewModel.TotalClicks, CreateAcronymTable);

            // The acronym file and stylesheet are written and the report data prepared before the
            // report itself, which is built from them.
            reportService.CreateAcronymReport(reportViewModel.AcronymReport, acronymPath);
            reportService.CreateStyleSheetForReport(stylePath, Model.blnFormatTables, Model.blnFormatBulletedLists, Model.blnFormatNumberedLists);
            PrepareDataForReport();

            reportService.CreateReport(reportViewModel.FileName);

            // ebFileName keeps the name of the report just written.
            ebFileName = reportViewModel.FileName;

            if (showIt)
            {
                reportService.OpenReport(reportViewModel.FileName);
            }

            Logger.LogDebug($"Report created '{reportViewModel.FileName}'");
        }
        #endregion
    }
}
