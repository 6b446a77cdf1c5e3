namespace PerfectIt
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using TorvoTor.Controls.Helpers;
	using Microsoft.Office.Interop.Word;
	using AddinExpress.WD;
	using TorvoTor.PerfectIt.Core.Styles.Helpers;
	using TorvoTor.PerfectIt.DataTypes.Checks;
	using TorvoTor.PerfectIt.DataTypes.Styles;
	using TorvoTor.PerfectIt.StyleSheetEditor;
	using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
	using TorvoTor.PerfectIt.StyleSheetEditor.Resources;
	using LanguageExt;
	using PerfectIt.Configuration;
	using PerfectIt.Helpers;
	using PerfectIt.Styles;
	using static PerfectIt.RibbonFunctions;

	/// <summary>
	/// Add-in Express Word Task Pane.
	/// </summary>
	public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
	{
		/// <summary>
		/// Output file name for this plugin instance. To be used to save and restore the open file name 
		/// across iterations.
		/// </summary>
		private const string OutputFile = "TorvoTor.PerfectIt.Word.FileName.txt";

		/// <summary>
		/// Handles the click on the About command.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnAboutClick(object sender, System.EventArgs e)
		{
			RibbonFunctions.AboutPerfectIt(this.LicenseRegistration);
		}

		/// <summary>
		/// Restores the user's Word settings and resets the state of the task pane.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ResetTaskPaneState(object sender, System.EventArgs e)
		{
			// Word settings are restored only when a selection search ran, because only then does
			// the check alter the rulers, find options and revisions display.
			if (Model.blnSelectionSearch)
			{
				try
				{
					if (this.wordApp != null)
					{
						if (PreferencesService.StartedWithRulers)
						{
							// Rulers are only switched back on and never off, so a user who
							// started without rulers keeps Word's current setting.
							this.wordApp.ActiveWindow.DisplayRulers = true;
						}
						if (this.wordApp.Selection != null)
						{
							this.wordApp.Selection.Find.MatchCase = PreferencesService.StartedSearchMatchCase;
							this.wordApp.Selection.Find.MatchWildcards = PreferencesService.StartedSearchMatchWild;
							if (PreferencesService.StartedWithRevisions)
							{
								Model.docTesting.ShowRevisions = true;
							}
						}
					}
				}
				catch (COMException)
				{ }
			}

			try
			{
				this.SetSecondaryGroupEnabled(false);
			}
			catch (Exception)
			{ }

			try
			{
				// Writing an empty string truncates the output file, so no document name is kept
				// from the previous check.
				string outputFileName = FileHelper.FullFilePath(OutputFile);
				using (var sw = new StreamWriter(outputFileName))
				{
					sw.Write(string.Empty);
				}

				// The flag is left unset while the pane must close, so the next load does not
				// rewrite the document name.
				if (!this.blnMustClose)
				{
					this.flagB = true;
				}
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// Handles the change of the current style.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnCurrentStyleChanged(object sender, System.EventArgs e)
		{
			// A null or wrongly typed argument becomes None, so the typed handler runs only for
			// real CurrentStyleChangedEventArgs.
			Option<CurrentStyleChangedEventArgs> option = (Option<CurrentStyleChangedEventArgs>)(e as CurrentStyleChangedEventArgs);
			option.IfSome(OnCurrentStyleChanged);
		}

		/// <summary>
		/// Handles a command invoked from the Ribbon.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnRibbonCommandInvoked(object sender, System.EventArgs e)
		{
			ApplyChecksSelection(sender);
		}

		/// <summary>
		/// Fills the list of styles.
		/// </summary>
		/// <param name="restoreFromTextfile">if set to <c>true</c> [restore from text file].</param>
		public void FillListOfStyles(bool restoreFromTextfile = false)
		{
			Lst<StyleId> styleNames = Lst<StyleId>.Empty;
			if (restoreFromTextfile)
			{
				styleNames = PreferencesService.ListOfStyles;
				// An empty stored default style falls back to the default custom style, so the
				// drop-down never shows a blank name.
				Model.CurrentStyle = !string.IsNullOrEmpty(PreferencesService.DefaultStyle.ToString()) ? PreferencesService.DefaultStyle : SingletonServices.DefaultMyStyle;
			}
			else
			{
				// A fresh list is fetched and saved to preferences, so a later call with
				// restoreFromTextfile set can rebuild the list without the style service.
				styleNames = this.StyleService.GetAvailableStyles(false);
				Model.CurrentStyle = PreferencesService.DefaultStyle;
				this.UpdateStartScreenImages(Model.CurrentStyle);
				PreferencesService.ListOfStyles = styleNames;
				PreferencesService.Write();
			}

			GetStartButtonsPane().cboStyles.Items.Clear();

			bool isCurrentStyleInCollection = false;
			foreach (TorvoTor.PerfectIt.DataTypes.Styles.StyleId styleName in styleNames)
			{
				if (!string.IsNullOrEmpty(styleName.ToString()))
				{
					// Items are not added while styles are being updated or upgraded, but the
					// current-style match is still tracked so the fallback below stays correct.
					if (StyleUpgradeHelper.Status != StyleUpgradeHelper.StyleServiceStatus.Updating &&
						StyleUpgradeHelper.Status != StyleUpgradeHelper.StyleServiceStatus.Upgrading)
					{
						GetStartButtonsPane().cboStyles.Items.Add((StyleListItem)styleName);
					}

					if (Model.CurrentStyle == styleName)
					{
						isCurrentStyleInCollection = true;
					}
				}
			}

			// If the current style is not in the list, for example after a style was removed, the
			// default custom style is shown instead.
			var newStyle = isCurrentStyleInCollection ? Model.CurrentStyle : SingletonServices.DefaultMyStyle;
			UpdateStyleDropDownText(newStyle);

			// Notify the Ribbon that the styles have changed.
			this.perfectItRibbon?.UpdateStyleDropDown(styleNames, newStyle);
		}

		/// <summary>
		/// Displays the name of the style.
		/// </summary>
		/// <param name="styleName">Name of the style.</param>
		private void UpdateStyleDropDownText(StyleId styleName)
		{
			switch (StyleUpgradeHelper.Status)
			{
				case StyleUpgradeHelper.StyleServiceStatus.Upgrading:
					// While styles are upgrading or updating, the combo box shows a status text
					// and is disabled so no style can be picked mid-change.
					GetStartButtonsPane().cboStyles.Text = Resources.UpgradingUI;
					GetStartButtonsPane().cboStyles.Enabled = false;
					break;
				case StyleUpgradeHelper.StyleServiceStatus.Updating:
					GetStartButtonsPane().cboStyles.Text = Resources.UpdatingUI;
					GetStartButtonsPane().cboStyles.Enabled = false;
					break;
				default:
					GetStartButtonsPane().cboStyles.Text = styleName.Name;
					GetStartButtonsPane().cboStyles.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the styles list.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnStyleListSelectionChanged(object sender, System.EventArgs e)
		{
			var styleListItem = GetStartButtonsPane()?.cboStyles?.SelectedItem as StyleListItem;
			// The model is changed only when a real item is selected, so a cleared selection keeps
			// the current style.
			if (styleListItem != null && Model.CurrentStyle != (StyleId)styleListItem)
			{
				Model.CurrentStyle = (StyleId)styleListItem;
			}
			// The Ribbon is told the style even when it did not change, which keeps both
			// drop-downs in step.
			this.perfectItRibbon?.ProcessStyleDropDownCommand(StyleDropDownCommandTypes.Selected, (StyleListItem)Model.CurrentStyle);

			SaveStylePreferences();
			this.UpdateStartScreenImages(Model.CurrentStyle);
		}

		/// <summary>
		/// ADXes the dropdown style changed.
		/// </summary>
		/// <param name="newStyle">The new style.</param>
		public void ADXDropdownStyleChanged(StyleId newStyle)
		{
			// A null style from the Ribbon is treated as the default custom style.
			if (newStyle == null)
			{
				newStyle = SingletonServices.DefaultMyStyle;
			}

			if (Model.CurrentStyle != newStyle)
			{
				// The warning appears only for a check id strictly between 0 and 57 and only when
				// the style actually differs.
				if ((int)Model.CurrentCheck.Id > 0 && (int)Model.CurrentCheck.Id < 57)
				{
					// A style has been changed while a check in progress
					DialogHelper.ShowBox(this, string.Format("A different style has been selected. The current style will be changed to this in {0} only - existing proofing results will be cleared.", featuresService.ApplicationName), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
				}
			}

			Model.CurrentStyle = newStyle;
			this.perfectItRibbon?.ProcessStyleDropDownCommand(StyleDropDownCommandTypes.Selected, (StyleListItem)Model.CurrentStyle);

			UpdateStyleDropDownText(Model.CurrentStyle);

			SaveStylePreferences();

			this.UpdateStartScreenImages(Model.CurrentStyle);
		}

		/// <summary>
		/// Updates the preferences with the current style.
		/// </summary>
		private void SaveStylePreferences()
		{
			try
			{
				PreferencesService.CurrentStyle = Model.CurrentStyle;
				PreferencesService.DefaultStyle = Model.CurrentStyle;
				PreferencesService.Write();

				// Any style other than the default custom style sets the AlertCustomStyleInUpgrade
				// tracked item, and it is never cleared here.
				if (PreferencesService.CurrentStyle.ToString() != StyleListHelper.MyStyleName)
					PreferencesService.TrackedItems.Set("AlertCustomStyleInUpgrade", true);
			}
			catch (Exception ex)
			{
				Logger.LogInfo("Failed to update preferences (UpdateMyStyle).");
				throw ex;
			}
		}

		/// <summary>
		/// Handles the click that hides the task pane.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnHidePaneClicked(object sender, System.EventArgs e)
		{
			this.Visible = false;

			// Refresh styles in taskpane
			this.UpdateStartScreenImages(Model.CurrentStyle);
		}

		/// <summary>
		/// Handles the click on the Getting Started command.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnGettingStartedClicked(object sender, System.EventArgs e)
		{
			try
			{
				GettingStarted();
			}
			catch (Exception ee)
			{
				ReportException(ee, sender, true);
			}
		}

		/// <summary>
		/// Opens the help page.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		private void OpenHelpLink(object sender)
		{
			// Launch the help page
			string url = "https://www.torvotor.com/help/family/pi4/word";

			try
			{
				System.Diagnostics.Process.Start(url);
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				// Only a Win32Exception with this error code is shown to the user; other
				// Win32Exceptions are ignored without a message.
				if (ex.ErrorCode == -2147467259)
					DialogHelper.ShowBox(this, ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
			}
			catch (System.Exception exx)
			{
				// Any other failure to start the browser goes to the common exception report.
				ReportException(exx, sender, true);
			}
		}

		/// <summary>
		/// Handles the loading of the task pane.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnTaskPaneLoaded(object sender, System.EventArgs e)
		{
			try
			{
				// The flag is set by ResetTaskPaneState only when the pane is not closing, so the
				// document name is written back to the output file only on a load that follows
				// such a reset.
				if (this.flagB)
				{
					string outputFileName = FileHelper.FullFilePath(OutputFile);
					try
					{
						using (var sw = new StreamWriter(outputFileName))
						{
							sw.Write(Model.docTesting.Name);
						}
					}
					catch (Exception)
					{ }
				}

				this.flagB = false;
				this.wordApp = this.WordAppObj as Microsoft.Office.Interop.Word.Application;

				// The region state is changed only when a window exists, the pane is not at that
				// position and the active window is under 100 units high, so a small window is not
				// filled by the pane.
				if (this.Item != null
					&& this.wordApp.Windows.Count > 0
					&& this.Item.Position != (ADXWordTaskPanePosition)6
					&& this.wordApp.ActiveWindow.UsableHeight < 100)
				{
					this.RegionState = (ADXRegionState)3;
				}
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// Handles the ADXBeforeTaskPaneShow event of the PerfectItTaskPane control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="ADXBeforeTaskPaneShowEventArgs"/> instance containing the event data.</param>
		private void OnBeforeTaskPaneShow(object sender, ADXBeforeTaskPaneShowEventArgs e)
		{
			try
			{
				AddinModule.CommonProcessADXBeforeTaskPaneShow(wordApplication: this.WordAppObj as Microsoft.Office.Interop.Word._Application, parentTaskPane: this);
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// Retrieves the document's name.  Stores this value in Model.docTesting to be used for display in the UIs.
		/// </summary>
		public string DocName()
		{
			if (Model.docTesting != null)
			{
				try
				{
					// Reading Name on a closed document throws a COMException, which is used here
					// to detect that the cached document is stale.
					return Model.docTesting.Name;
				}
				catch (COMException)
				{
					// PerfectIt's instance of Document has been closed!
					Model.docTesting = null;
				}
			}

			// Ensure that the wordApp Application is set to something!
			if (this.wordApp == null)
			{
				// The Word application is resolved lazily because DocName can be called before the
				// pane has loaded.
				this.wordApp = (this.WordAppObj as Microsoft.Office.Interop.Word.Application);
			}

			if (this.wordApp != null)
			{
				try
				{
					// The active document is cached in the model, so later calls reuse it until it
					// fails.
					Model.docTesting = this.wordApp.ActiveDocument;
					return Model.docTesting.Name;
				}
				catch (COMException)
				{
					// No document available!
					Model.docTesting = null;
				}
				catch (System.NullReferenceException)
				{
					// The document hasn't been set if, say, the Task Pane hasn't been shown
				}
			}

			// An empty string means no document could be found.
			return string.Empty;
		}

		/// <summary>
		/// Returns this task pane.
		/// </summary>
		public ADXWordTaskPane TaskPane()
		{
			return this;
		}

		/// <summary>
		/// Refreshes the start screen.
		/// </summary>
		/// <param name="styleName">Name of the style.</param>
		private void UpdateStartScreenImages(StyleId styleName)
		{
			// The start buttons refresh only when the style exists, and the images refresh only
			// when both child and parent styles resolve.
			this.StyleService.GetStyle(styleName).IfSome(RefreshStartButtons);

			this.StyleService.GetChildAndParentStyles(styleName)
				.IfRight(tuple => this.poweredByPane?.RefreshStartScreenImages(tuple.Item1, tuple.Item2));
		}

		/// <summary>
		/// Handles the change of a style's name.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnStyleNameChanged(object sender, EventArgs e)
		{
			// As with the style change handler, only a real StyleNameChangedEventArgs reaches the
			// typed overload.
			Option<StyleNameChangedEventArgs> option = (Option<StyleNameChangedEventArgs>)(e as StyleNameChangedEventArgs);
			option.IfSome(OnStyleNameChanged);
		}

		/// <summary>
		/// Warns the user if the checks to include have changed in the style editor.
		/// </summary>
		/// <param name="e">The style editor.</param>
		private void WarnIfChecksChanged(TorvoTor.PerfectIt.StyleSheetEditor.StyleSheetEditor e)
		{
			// The idea is that, we display a warning message if the style editor control has signalled that the underlying
			// checks to be included has changed
			if (Model.CurrentCheck != CheckType.Empty && e.IsChecksToIncludeChanged)
			{
				DialogHelper.ShowBox(
					this,
					StylesUIMessageTextResource.ChecksToIncludeHasChangedWarning,
					string.Empty,
					MessageBoxButtons.OK,
					MessageBoxIcon.None);
			}
		}
	}
}
