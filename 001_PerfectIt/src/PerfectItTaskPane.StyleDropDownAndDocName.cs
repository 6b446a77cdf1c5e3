/*
 * Handles the task pane's style drop-down, the name of the document being checked, and a few
 * start-page buttons. A style change comes either from the drop-down's selection event or through
 * ADXDropdownStyleChanged. Both paths write the chosen id into Model.CurrentStyle, notify the
 * ribbon, save the style through the preferences service and then refresh the start screen images.
 * DocName keeps the checked Word document in Model.docTesting and falls back to Word's active
 * document when that reference fails. The settings button passes the current style through a
 * license guard and a transform before opening the style sheet editor, then rebuilds the images
 * and drop-down.
 */
#nullable disable
namespace PerfectIt
{
    using TorvoTor.Controls.Helpers;
    using TorvoTor.Logging;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core;
    using TorvoTor.PerfectIt.DataTypes.Application;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using Microsoft.Office.Interop.Word;
    using Newtonsoft.Json;
    using PerfectIt.Models;
    using PerfectIt.Shared;
    using PerfectIt.Shared.Extensions;
    using PerfectIt.Shared.Helpers.Styles;
    using PerfectIt.Shared.Preferences;
    using PerfectIt.Word;
    using PerfectIt.Word.Configuration;
    using PerfectIt.Word.Hosts;
    using PerfectIt.Word.TaskPaneUI.Pages;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Reactive.Subjects;
    using System.Windows.Forms;
    using TorvoTor.PerfectIt.Interop.Word;
    using TracerAttributes;
    using TorvoTor.Licensing.DataTypes;
    using TorvoTor.PerfectIt.Styles.DataTypes;
    using LanguageExt;
    using System.Data.Common;
    using System.Runtime.InteropServices;
    using System.Windows;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
    using System.Diagnostics;
    using System.Linq;
    using TorvoTor.Controls.DPIHelpers;

    using AddinExpress.WD;

    public partial class PerfectItTaskPane : AddinExpress.WD.ADXWordTaskPane, IDocNamedTaskPane
    {
        /// <summary>
        /// Fills the start page drop-down from the given list and returns the item whose id equals
        /// Model.CurrentStyle, or None when nothing matches. Items with empty text are skipped, so
        /// they are neither added nor matched. While the style service is updating or upgrading, no
        /// items are added but matching still runs, so the current item can be found while the list
        /// stays unfilled. If several items share the current id, the last one wins.
        /// </summary>
        private Option<StyleListItem> UpdateStyleDropDown (Lst<StyleListItem> styleNames)
        {
            var style = Option<StyleListItem>.None;
            foreach (var v in styleNames)
            {
                if (string.IsNullOrEmpty (v.ToString ()))
                    continue;
                if (StyleUpgradeHelper.Status != StyleUpgradeHelper.StyleServiceStatus.Updating &&
                    StyleUpgradeHelper.Status != StyleUpgradeHelper.StyleServiceStatus.Upgrading)
                {
                    StartPage.dropdownSelectStyle.Items.Add (v);
                }

                if (Model.CurrentStyle == v.StyleId)
                    style = v;
            }
            return style;
        }

        /// <summary>
        /// During an upgrade or update the drop-down shows a progress message and is disabled, so
        /// no selection can be made, and the argument is not read. Otherwise it shows the item's
        /// text and is enabled again.
        /// </summary>
        private void SetStartPageCurrentStyle (StyleListItem currentStyle)
        {
            switch (StyleUpgradeHelper.Status)
            {
                case StyleUpgradeHelper.StyleServiceStatus.Upgrading:
                    {
                        StartPage.dropdownSelectStyle.Text = "Importing Styles...";
                        StartPage.dropdownSelectStyle.Enabled = false;
                        break;
                    }

                case StyleUpgradeHelper.StyleServiceStatus.Updating:
                    {
                        StartPage.dropdownSelectStyle.Text = "Updating Styles...";
                        StartPage.dropdownSelectStyle.Enabled = false;
                        break;
                    }

                default:
                    {
                        StartPage.dropdownSelectStyle.Text = currentStyle.ToString ();
                        StartPage.dropdownSelectStyle.Enabled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Occurs when the style dropdown selection changes
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs.</param>
        private void dropdownSelectStyle_SelectedIndexChanged (object sender, EventArgs e)
        {
            // The list is bound to the style ids (PopulateStyleNames); an item is taken as its style's list item.
            var selected = StartPage?.dropdownSelectStyle?.SelectedItem;
            // A raw StyleId is wrapped with New(styleId, false), and any other kind of object
            // becomes null through the as cast.
            var current = selected is StyleId styleId ? StyleListItem.New(styleId, false) : selected as StyleListItem;
            // A null or empty selection leaves Model.CurrentStyle unchanged. The ribbon is still
            // notified with that value, and preferences and images are refreshed from the
            // unchanged current style.
            if (current != null && current != StyleListItem.Empty)
            {
                if (Model.CurrentStyle != current.StyleId)
                {
                    Model.CurrentStyle = current.StyleId;
                }
            }
            PerfectItRibbon?.ProcessStyleDropDownCommand (RibbonFunctions.StyleDropDownCommandTypes.Selected, current);
            UpdateCurrentStyle (Model.CurrentStyle);
            RefreshStartScreenImages (Model.CurrentStyle);
        }

        /// <summary>
        /// Changes the style.
        /// </summary>
        public void ADXDropdownStyleChanged (StyleListItem newStyle)
        {
            // A null or empty argument falls back to the default style, so the steps below always
            // have an id to store.
            if (newStyle == null || newStyle == StyleListItem.Empty)
            {
                newStyle = StyleListItem.New (SingletonServices.DefaultMyStyle);
            }

            // The notice appears only when the id really changes and the current check id lies
            // between 1 and 56 inclusive.
            if (Model.CurrentStyle != newStyle.StyleId && Model.CurrentCheck.Id > 0 && (int)Model.CurrentCheck.Id < 57)
            {
                DialogHelper.ShowBox (this, $"The current style has been changed from {Model.CurrentStyle.Name} to {newStyle.StyleId.Name}. Restart {this.applicationName} to see results from the selected style.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            Model.CurrentStyle = newStyle.StyleId;

            PerfectItRibbon?.ProcessStyleDropDownCommand (RibbonFunctions.StyleDropDownCommandTypes.Selected, newStyle);

            // The drop-down text is rebuilt from the item's string form, and
            // SetStartPageCurrentStyle replaces it with a progress message if styles are updating
            // or upgrading.
            SetStartPageCurrentStyle (StyleListItem.New ((string)newStyle));

            UpdateCurrentStyle (Model.CurrentStyle);
            RefreshStartScreenImages (Model.CurrentStyle);
        }

        /// <summary>
        /// Saves the id through the preferences service. Failures are logged at info level and
        /// rethrown, so a caller's later steps, such as RefreshStartScreenImages, are skipped.
        /// </summary>
        private void UpdateCurrentStyle (StyleId styleId)
        {
            try
            {
                this.PreferencesService.UpdateStyle (styleId);
            }
            catch (Exception)
            {
                Logger.LogInfo ("Error occurred in UpdateCurrentStyle");
                throw;
            }
        }
        private void UnderstandingTheChecksMenuItemClick (object sender, EventArgs e)
        {
            DispatchAndCatchWithContinue (SingletonServices.Help.UnderstandingTheTests, () => { });
        }
        private void buttonExit_Click (object sender, EventArgs e)
        {
            // Hides the pane before resetting the screen.
            Visible = false;
            ResetScreen();
        }

        private void UsingPerfectItMenuItemClick (object sender, EventArgs e)
        {
            DispatchAndCatchWithContinue (RibbonFunctions.GettingStarted, () => { });
        }
        /// <summary>
        /// Builds a fixed purchase address with campaign query parameters and opens it. A
        /// Win32Exception with one particular error code shows its message in a box, and other
        /// Win32Exceptions are swallowed. Any other exception goes to the error form with a
        /// continue option.
        /// </summary>
        private void BuyButton (object sender)
        {
            var url = "http://www.vendor.example/buy-now/" + "?" +
                "utm_source=Add-In" + "&" +
                "utm_medium=TrialVersion" + "&" +
                "utm_campaign=Download";
            try
            {
                NavigateTo (url);
            }
            catch (Win32Exception ex)
            {
                if (ex.ErrorCode == -2147467259) DialogHelper.ShowBox (this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            catch (Exception ex)
            {
                ShowErrorFormAndContinue (ex, sender, blnShowContinue: true, () => { });
            }
        }

        private void PerfectItTaskPane_LocationChanged (object sender, EventArgs e)
        {
            try
            {
                // The first location change after a deactivation writes the checked document's
                // name to a file resolved by FileHelper. Write failures are ignored, and the flag
                // is cleared afterwards, so this happens once per deactivation.
                if (blnJustDeactivated)
                {
                    string Path = PerfectIt.Helpers.FileHelper.FullFilePath ("filename");

                    try
                    {
                        using var sw = new StreamWriter (Path);
                        sw.Write (Model.docTesting.Name);
                    }
                    catch (Exception)
                    {
                        // Ignored and Skipped
                    }
                }

                blnJustDeactivated = false;
                SetWordApp();
                // If the pane is docked rather than floating, Word has at least one window and the
                // active window's usable height is below MinimizedHeight, the pane moves into a
                // separate window. Any exception in this handler is swallowed.
                if (Item != null && WordApp.Application.Windows.Count > 0 && Item.Position != AddinExpress.WD.ADXWordTaskPanePosition.xwpFloating && WordApp.Application.ActiveWindow.UsableHeight < MinimizedHeight)
                    RegionState = AddinExpress.WD.ADXRegionState.xwsShowInSeparateWindow;
            }
            catch (Exception)
            {
                // Ignored and Skipped
            }
        }

        private void PerfectItTaskPane_ADXBeforeTaskPaneShow (object sender, AddinExpress.WD.ADXBeforeTaskPaneShowEventArgs e)
        {
            try
            {
                var word = base.WordAppObj as Microsoft.Office.Interop.Word._Application;
                // The shared helper gets lazy accessors: the window count (0 when the Word object
                // is missing), the active document, the name from DocName, and a callback that
                // releases a document's COM object. An exception here does not propagate to the
                // show event.
                Shared.Helpers.AdxTaskPaneHelper.CommonProcessADXBeforeTaskPaneShow (SingletonServices.LocalFolder, () => word?.Windows.Count ?? 0,
                        () => word?.ActiveDocument,
                        () => DocName(),
                        d => { if (Marshal.IsComObject (d)) Marshal.ReleaseComObject (d as Microsoft.Office.Interop.Word._Document); },
                        this);
            }
            catch (Exception)
            {
                // Ignored and Skipped
            }
        }


        /// <summary>
        /// Returns the name of the document in Model.docTesting, or re-reads Word's active document
        /// when none is held. A COMException on either reference clears Model.docTesting. A
        /// NullReferenceException is only logged. If Word's application object is null, SetWordApp
        /// is tried once. The result is an empty string when neither path yields a name.
        /// </summary>
        public string DocName ()
        {
            try
            {
                if (Model.docTesting != null)
                {
                    return Model.docTesting.Name;
                }
            }
            catch (COMException ex)
            {
                Logger.LogDebug ($"Failed to get docTesting.Name: {ex.Message} at {ex.StackTrace}");
                Model.docTesting = null;
            }

            if (WordApp.Application == null)
            {
                SetWordApp();
            }

            try
            {
                if (WordApp.Application != null)
                {
                    // The active document is kept in Model.docTesting, so later calls return its
                    // name without asking Word again.
                    Model.docTesting = WordApp.Application.ActiveDocument;
                    return Model.docTesting.Name;
                }
            }
            catch (COMException ex)
            {
                Logger.LogDebug ($"Failed to get ActiveDocument.Name: {ex.Message} at {ex.StackTrace}");
                Model.docTesting = null;
            }
            catch (NullReferenceException ex)
            {
                Logger.LogDebug ($"Failed to get ActiveDocument.Name: {ex.Message} at {ex.StackTrace}");
            }
            return string.Empty;
        }

        /// <summary>
        /// Exposes this pane through IDocNamedTaskPane.
        /// </summary>
        public ADXWordTaskPane TaskPane ()
        {
            return this;
        }

        public void buttonChangeSettings_Click (object sender, EventArgs e)
        {
            try
            {
                // A style the service cannot find falls back to StyleDefinition.Empty, so the
                // guard always receives a definition.
                var style = this.StyleService.GetStyle (Model.CurrentStyle).IfNone (StyleDefinition.Empty);

                // The license guard, given the license model and this style, either runs the
                // transform, which may open the editor, or shows the locked-style message.
                Shared.Helpers.Licensing.LicenseDataHelpers.StyleLockedGuard (LicenseModel, style,
                    () => RunZeroUniqueIdTransform (style),
                    () => ShowLockedStyleMessageBox());

                // Need to update because the style names may have changed.
                RefreshStartScreenImages (Model.CurrentStyle);
                // Both the images and the drop-down run after the guard, whichever branch it took.
                RefreshStylesDropDown (Model.CurrentStyle);
            }
            catch (Exception ex)
            {
                Logger.LogDebug (ex.Message + ex.StackTrace);
                // The message and stack trace are logged, and the logger's text is then shown in
                // the error form without a continue option.
                ShowErrorFormAndContinue (Logger.ToText(), false, () => { });
            }
        }

        private void RunZeroUniqueIdTransform (StyleDefinition style, EditorMode editorMode = EditorMode.Existing)
        {
            // The editor opens in the given mode only when the transform returns Right. A Left
            // result only logs a warning.
            var result = ZeroUniqueIdTransformUIRunner.RunTransform (this.applicationName, this.StyleService, style);
            result.Match (
                                    Right: returned //Right
                                    => ShowStyleSheetEditor (editorMode),
                Left: error //Left
                                    => Logger.LogWarning ("Add-in no longer supported. Reinstall the latest version from https://www.vendor.example/get-perfectit"));
        }

        private void ShowStyleSheetEditor(EditorMode editorMode = EditorMode.Existing)
        {
            // The DPI context and the editor are both disposed at the end of this method, and the
            // editor is released first.
            using var ctx = new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE);
            using var sse = new StyleSheetEditor(applicationName, this.StyleService, Logger, FeaturesService,
                SingletonServices.StyleCombiners, () =>
                SingletonServices.Help.BuildingAStyle(), Model.CurrentStyle, SingletonServices.DefaultMyStyle,
                editorMode, 
                this.getShowAutosaveNotification, this.setShowAutosaveNotification);

            // The name-change handler is attached only while the dialog is open and removed once
            // it closes, so the pane stops receiving name changes from this editor.
            sse.StyleNameChanged += this.StyleSheetEditor_StyleNameChanged;
            sse.LogoBackColor = BackColor;
            // Included checks are re-examined only when the dialog closes with Yes or OK.
            if (DialogHelper.IsYesOrOK(sse.ShowDialog()))
                HasChecksToIncludeBeenChanged(sse);
            sse.StyleNameChanged -= this.StyleSheetEditor_StyleNameChanged;
        }
    }
}
