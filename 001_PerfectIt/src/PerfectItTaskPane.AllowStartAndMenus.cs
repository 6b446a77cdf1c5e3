using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanguageExt;
using AddinExpress.WD;
using TorvoTor.Controls.DPIHelpers;
using TorvoTor.Controls.Helpers;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using PerfectIt.DataTypes;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.MultiDoc;
using PerfectIt.Properties;
using PerfectIt.Shared;
using PerfectIt.Word.Configuration;

namespace PerfectIt
{
	public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
	{
		private bool AllowStart()
		{
			bool flag = true;
			// The reminder is shown at most once per pane instance, because blnDoneNag is set only
			// after the user confirms it; an Abort from the reminder cancels the run.
			if (!blnDoneNag && (int)LicenseModel.NagType != 0)
			{
				using (new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE))
				{
					using (NagScreen nagScreen = new NagScreen(LicenseModel.NagType, WordApp, Logger, StyleService, LicenseRegistration, LicenseModel))
					{
						DialogResult result = nagScreen.ShowDialog();
						if (result == System.Windows.Forms.DialogResult.Abort)
							flag = false;
						else if (DialogHelper.IsYesOrOK(nagScreen.DialogResult))
							blnDoneNag = true;
						// The dialog result is cleared only after Abort and OK have been read, so
						// a later reading of this reused form does not see a stale answer.
						nagScreen.DialogResult = System.Windows.Forms.DialogResult.None;
						if (nagScreen.HitError)
						{
							flag = false;
							ShowErrorFormAndContinue(Logger.ToText(), true, () => { });
						}
						else
						{
							LogHelper.WriteLog(Logger);
							// The licence is read again after the reminder, because activation
							// from inside it may have installed a new licence; the title changes
							// only when that licence verifies.
							LicenseModel.CurrentLicense = LicenseRegistration.ReadInstalledLicense();
							if (LicenseModel.CurrentLicense != null && LicenseRegistration.VerifyLicense(LicenseModel.CurrentLicense))
							{
								Text = $"{applicationName}{VersionHelper.Beta} - {LicenseModel.CurrentLicense.Name}";
								LicenseModel.IsRegistered = true;
							}
						}
					}
				}
			}
			if (flag)
			{
				// An existing document under test is kept, and the active document is fetched only
				// when none is set. A COMException from Word leaves it null, which is then
				// reported as no document.
				if (Model.docTesting == null)
				{
					try
					{
						Model.docTesting = WordApp.Application.ActiveDocument;
					}
					catch (COMException)
					{
						Model.docTesting = null;
					}
				}
				if (Model.docTesting != null)
				{
					// Only revision-tracking protection is allowed through, because the checks
					// must be able to edit the text; any other protection type stops the run.
					if (Model.docTesting.ProtectionType != WdProtectionType.wdAllowOnlyRevisions && Model.docTesting.ProtectionType != WdProtectionType.wdNoProtection)
					{
						flag = false;
						if (!Settings.Default.MultiDoc)
							DialogHelper.ShowBox(this, $"This document is protected. Please remove protection or close {applicationName}.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
					}
					if (flag)
					{
						Model.docRange = Model.docTesting.Range(Type.Missing, Type.Missing);
						// Word's document range always ends with a paragraph mark, so a length of
						// 1 or less means the body holds nothing but that mark and the run is
						// refused as blank.
						if (!(Model.docRange.Text.Length > 1))
						{
							flag = false;
							if (!Settings.Default.MultiDoc)
								DialogHelper.ShowBox(this, $"The document is blank. Please run {applicationName} on a full document.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
						}
					}
				}
				else
				{
					flag = false;
					if (!Settings.Default.MultiDoc)
						DialogHelper.ShowBox(this, $"Either no document is open or a document is in protected view. If a document is open in protected view, please click 'Enable Editing' to use {applicationName}.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
				}
				// In multi-document mode no message boxes appear, so clearing the results count is
				// the way a refused document shows in the batch.
				if (!flag)
				{
					if (Settings.Default.MultiDoc)
					{
						Model.GetCurrentCheckDataModel<Document, Range>().arrResultsCount = null;
					}
				}
			}
			return flag;
		}

		private void ActivatePerfectItMenuItemClick(object sender, EventArgs e)
		{
			ActivatePerfectItClick();
		}

		private void ActivatePerfectItClick()
		{
			var res = RibbonFunctions.ActivatePerfectIt(WordApp, Logger, StyleService, LicenseRegistration, LicenseModel, Model.CurrentStyle, Option<ReactiveUI.IMessageBus>.None);
			res.Match(
				success =>
				{
					LogHelper.WriteLog(Logger);
					LoadPerfectIt();
				},
				failure =>
				{
					ShowErrorFormAndContinue(failure.Message, true, () => { });
				});
		}

		internal void buttonMultiSettings_Click(object sender, EventArgs e)
		{
			DispatchAndCatchWithContinue((Action) delegate
			{
				using (MultiDocSettingsView multiDocSettingsView = new MultiDocSettingsView(MultiDocSettings, MultiDocController))
				{
					multiDocSettingsView.StartPosition = FormStartPosition.CenterParent;
					multiDocSettingsView.ShowDialog();
				}
			}, () => { });
		}

		private void ExitMenuItemClick(object sender, EventArgs e)
		{
			Visible = false;
			ResetScreen();
		}

		internal void ResetScreen()
		{
			Model.CurrentCheck = CheckType.Empty;
			MakeScreen(CurrentViews.Start);
			StartPage.BigStartButton.Focus();
		}

		private void AboutToolStripMenuItemClick(object sender, EventArgs e)
		{
			RibbonFunctions.AboutPerfectIt(LicenseRegistration, WordApp);
		}

		private void PerfectItTaskPane_Deactivate(object sender, EventArgs e)
		{
			// Word settings are restored only when this pane changed them for a selection search,
			// putting back the rulers, find options and revisions the user started with.
			if (Model.blnSelectionSearch)
			{
				try
				{
					if (WordApp.Application != null)
					{
						if (PreferencesService.StartedWithRulers) WordApp.Application.ActiveWindow.DisplayRulers = true;

						if (WordApp.Application.Selection != null)
						{
							WordApp.Application.Selection.Find.MatchCase = PreferencesService.StartedSearchMatchCase;
							WordApp.Application.Selection.Find.MatchWildcards = PreferencesService.StartedSearchMatchWild;
							if (PreferencesService.StartedWithRevisions)
								Model.docTesting.ShowRevisions = true;
						}
					}
				}
				catch (System.Runtime.InteropServices.COMException)
				{
				}
			}
			// Each step is wrapped on its own so that a failure in one step does not stop the
			// following ones while the pane loses focus.
			try
			{
				SwitchOffOnRibbonButtons(false);
			}
			catch (System.Exception)
			{
			}
			try
			{
				string path;
				path = FileHelper.FullFilePath("filename");
				// The named file is emptied rather than deleted.
				using (StreamWriter writer = new StreamWriter(path)) { writer.Write(String.Empty); }
				// blnJustDeactivated is set only when the pane is not about to close.
				if (!blnMustClose) blnJustDeactivated = true;
			}
			catch (System.Exception)
			{
			}
		}

		public void ManageStylesClick(object sender, System.EventArgs e)
		{
			var abort = false;

			if (PerfectItRibbon == null)
			{
				Logger.LogError("Cancelled ManageStylesClick because perfectItRibbon is null");
				return;
			}

			try
			{
				var showStyleCleaner = Settings.Default.StyleCleaner;

				System.Action<ManageStyles> act = (ManageStyles ms) =>
				{
					ms.CurrentStyleChanged += ManageStyles_CurrentStyleChanged;
					ms.StyleSheetEditorLogoBackColor = BackColor;
				};

				var selectedStyle = Model.CurrentStyle;

				var (dialogResult, styleChanged, styleStoreChanged) = RibbonFunctions.OpenManageStyles(() => new ManageStyles(applicationName, StyleService, Logger, FeaturesService,
					LicenseModel.CurrentLicense.GetStyleLocks(), () => SingletonServices.Help.BuildingAStyle(),
					Model.CurrentCheck, Model.CurrentStyle, SingletonServices.DefaultMyStyle,
					getShowAutosaveNotification, setShowAutosaveNotification,
					SingletonServices.PftImportExportService, SingletonServices.CsvImportExportService, SingletonServices.StyleCombiners,
					(Func<System.Threading.Tasks.Task>)(() => System.Threading.Tasks.Task.Run(() => PerfectIt.Shared.Helpers.Styles.StyleUpgradeHelper.AutoUpgradeStyles(StyleService, LicenseModel, PreferencesService, SingletonServices.PftImportExportService))),
					(Action<TorvoTor.Controls.Forms.WaitForm>)(waitForm => PerfectIt.Shared.Helpers.Styles.StyleUpgradeHelper.CheckStyleUpgradeProgress(dispatcher, applicationName, waitForm)),
					() => RefreshStartScreenImages(Model.CurrentStyle),
					(Action<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition, Action>)((style, onUnlocked) => Shared.Helpers.Licensing.LicenseDataHelpers.StyleLockedGuard(LicenseModel, style, onUnlocked, ShowLockedStyleMessageBox)),
					showStyleCleaner), act);
				// When the style store changed, the log is shown after the dialog closes, whether
				// or not the rest of this handler threw.
				abort = styleStoreChanged;
				if (DialogHelper.IsYesOrOK(dialogResult))
				{
					// Only a check id in the range 1 to 56 counts as mid-run here, so the restart
					// notice is not shown for the empty check or the ids past that range.
					if (styleChanged == true && (int)Model.CurrentCheck.Id > 0 && (int)Model.CurrentCheck.Id < 57)
					{
						DialogHelper.ShowBox(this, $"The current style has been changed from {selectedStyle.Name} to {Model.CurrentStyle.Name}. Restart {applicationName} to see results from the selected style.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
					}

					var styleDefinition = StyleService.GetStyle(Model.CurrentStyle);
					// The stored results and the preferences are updated only when the style
					// exists and has results for the current check; otherwise both are left as
					// they were.
					var styleResults = styleDefinition.Bind(s => s.GetStyleResultsForCheck(Model.CurrentCheck));
					styleResults.IfSome(
						styleResults => {

							Model.GetCurrentCheckDataModel<Document, Range>().StyleResults = styleResults;

							PreferencesService.DefaultStyle = Model.CurrentStyle;
							PreferencesService.CurrentStyle = Model.CurrentStyle;
							PreferencesService.Write();
						});
					RefreshStylesDropDown(Model.CurrentStyle);
				}
				LogHelper.WriteLog(Logger);
				// The list is rebuilt even after Cancel, since the dialog can add or remove styles
				// whatever the result.
				FillListOfStyles();
			}
			catch (Exception exception)
			{
				ShowErrorFormAndContinue(exception, sender, true, () => {});
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			if (abort)
			{
				ShowErrorFormAndContinue(Logger.ToText(), true, () => {});
			}
		}

		private void ManageStyles_CurrentStyleChanged(object sender, System.EventArgs e)
		{
			((Option<CurrentStyleChangedEventArgs>)(e as CurrentStyleChangedEventArgs)).IfSome(
				s =>
				{
					Model.CurrentStyle = s.CurrentStyle;
					UpdateCurrentStyle(Model.CurrentStyle);
				});
		}

		private void ButtonChooseChecksClick(object sender, EventArgs e)
		{
			ChooseChecks(sender);
		}

		// Repeat of FillListOfStyles: the fuller copy in PerfectItTaskPane.StyleListAndRunCheck.cs is built; this one stays out.
#if PIT_REPEAT
		public void FillListOfStyles(bool restoreFromTextfile = false)
		{
			var (availableStyleIds, unavailableStyleIds) = StyleService.GetAvailableAndUnavailableStyleIds(LicenseModel.CurrentLicense.GetStyleLocks());

			// An empty default style falls back to the shared default style, and the current style
			// is always reset to this value.
			var currentStyleOrDefault = !String.IsNullOrEmpty(PreferencesService.DefaultStyle.ToString())
				? PreferencesService.DefaultStyle
				: SingletonServices.DefaultMyStyle;

			Model.CurrentStyle = currentStyleOrDefault;

			PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, (() => RefreshStartScreenImages(Model.CurrentStyle)));

			StartPage.dropdownSelectStyle.Items.Clear();
			// Available styles come first and locked styles after them, flagged true, so both the
			// dropdown and the ribbon show the same order.
			var stylesListItems =
				availableStyleIds.Map(style => StyleListItem.New(style, false)).Concat(
					(System.Collections.Generic.IEnumerable<StyleListItem>)unavailableStyleIds.Map(style => StyleListItem.New(style, true))).Freeze();

			var currentStylesListItem = UpdateStyleDropDown(stylesListItems);
			// When the dropdown has no entry for the current style, the shared default is used and
			// is marked as not locked.
			var styleListItem = currentStylesListItem.Match(
				s => s,
				() => StyleListItem.New(SingletonServices.DefaultMyStyle, false));

			SetStartPageCurrentStyle(styleListItem);

			PerfectItRibbon?.UpdateStyleDropDown(stylesListItems, styleListItem);
		}
#endif
	}
}
